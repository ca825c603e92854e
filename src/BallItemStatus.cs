/*
 * Lays out one ball in a scrolling row: each frame the ball's height and scale fall linearly with
 * its horizontal world distance from a marker, so the ball nearest the marker sits highest and
 * largest. Its sprite and its click target both come from the parent object's name, which must be
 * an integer when clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallItemStatus : MonoBehaviour
{
    public RectTransform RT;
    public Transform tagpoint;
    public Image ballimage;
    public Button buttonItem;

    public float pointY = 1.5f;

    public float MaxY = 60.0f;
    public float size=0.05f;
    public float maxSize=2.6f;
    private float sizeLimit;
    void Start()
    {
        if (RT == null)
        {
            RT = transform.GetComponent<RectTransform>();
        }
        if (tagpoint == null) {
            // Found by name on the object three levels up.
            tagpoint =transform.parent.parent.parent.FindChild("tagpoint");
        }
        if (buttonItem!=null) {
            buttonItem.onClick.AddListener(OnClickThis);
        }
        Sprite tempSprite = AssetsBundleControl.AssetsDic["pics"].LoadAsset("ball_" + transform.parent.name, typeof(Sprite)) as Sprite;
        if (tempSprite == null) {
            tempSprite = AssetsBundleControl.AssetsDic["pics"].LoadAsset("ball_0", typeof(Sprite)) as Sprite;
        }
        ballimage.sprite = tempSprite;
    }
    void OnClickThis() {
        transform.GetComponentInParent<ScrollbarItemCenter>().SetPoint(int.Parse(transform.parent.name));
        Debug.Log("name:"+transform.parent.name);
    }

    void LateUpdate()
    {
        if (tagpoint == null) {
            return;
        }
        // With the defaults, a distance of 20 gives a scale of 2.6 - 20 × 0.05 = 1.6 and a height
        // of 60 - 20 × 1.5 = 30.
        sizeLimit = maxSize - Mathf.Abs(RT.position.x - tagpoint.position.x) * size;
        if (sizeLimit < 0) {
            sizeLimit = 0;
        }
   
        RT.localPosition = new Vector3(RT.localPosition.x, MaxY - Mathf.Abs(RT.position.x - tagpoint.position.x) * pointY, 0f);
        RT.localScale = new Vector3(sizeLimit,sizeLimit,0);
    }
}
