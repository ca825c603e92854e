using UnityEngine;

public class AnimationCtrl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Hides the object when the animation calls this method, so the object can be enabled and
    /// shown again later.
    /// </summary>
    void OnAnimationEnd()
    {
        gameObject.SetActive(false);
    }
}
