using UnityEngine;
using UnityEngine.UI;
public class DropDown_Code : MonoBehaviour {

	public Dropdown dropdown;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//设置下拉菜单OnValueChanged事件
	public void OnValueChanged(Dropdown Drop)
	{
		print(Drop.captionText.text);
		// Copies the selected option's text into the caption by hand.
		Drop.captionText.text = Drop.options[Drop.value].text;
	}
}
