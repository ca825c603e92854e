/*
 * Shows a hover panel with one player's record for a list row. Entering fills the shared
 * objUserinfo panel, turns the row name yellow and reparents the panel under this row; leaving
 * undoes all three. The row finds its record by the database ID that PlayerList binds through
 * SetDataBaseID.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PlayerListItem : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler {
	public GameObject objUserinfo;

	private ulong dataBaseID = 0;

	private Text userinfo;
	private Transform userinfoParent;

	// Use this for initialization
	void Start () {
		userinfo = objUserinfo.transform.FindChild ("info").GetComponent<Text> ();
		// The panel's original parent is kept so OnPointerExit can put it back.
		userinfoParent = objUserinfo.transform.parent;

	}

	// Update is called once per frame
	void Update () {
	
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		// Runs only while the shared panel is hidden, so entering a row while another row holds
		// the panel does nothing.
		if (!objUserinfo.activeSelf) {
			
			UserInfoData.tagUserInfo userinfo = UserInfoData.getInstance.GetUserInfoByDBID (dataBaseID);
			if (userinfo == null) {
				return;
			}
			
			float winrate = 0.0f;
			float runrate = 0.0f;
			// Entries 1-4 of scoreBuf form the total, and both rates are percentages of it.
			// Example: entries 6, 2, 1, 1 give 10 games, winrate 60 and runrate 10. With no games
			// both rates stay 0. The text lists entries 1, 3 and 2 in that order.
			int totalplay = userinfo.scoreBuf [1] + userinfo.scoreBuf [2] + userinfo.scoreBuf [3] + userinfo.scoreBuf [4];
			if (totalplay > 0) {
				winrate = userinfo.scoreBuf [1] / (float)totalplay * 100;
				runrate = userinfo.scoreBuf [4] / (float)totalplay * 100;
			}
			this.userinfo.text = string.Format ("昵称:{0}\nID:{1}\n积分:{2}\n赢:{3}\n平:{4}\n输:{5}\n胜率:{6}%\n逃跑率:{7}%", userinfo.userName, userinfo.dataBaseID, userinfo.scoreBuf [0], userinfo.scoreBuf [1], userinfo.scoreBuf [3], userinfo.scoreBuf [2], winrate, runrate);
			Text textinfo = PlayerList.Instance.item [userinfo.itempos].transform.FindChild ("playername").GetComponent<Text> ();
			textinfo.color = Color.yellow;

			objUserinfo.transform.SetParent (this.transform);

			objUserinfo.SetActive (true);
		}
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		UserInfoData.tagUserInfo userinfo = UserInfoData.getInstance.GetUserInfoByDBID (dataBaseID);
		if (userinfo == null) {
			return;
		}
		Text textinfo = PlayerList.Instance.item [userinfo.itempos].transform.FindChild ("playername").GetComponent<Text> ();
		textinfo.color = Color.white;

		this.userinfo.text = string.Empty;
		objUserinfo.transform.SetParent (this.userinfoParent);
		objUserinfo.SetActive (false);
	}

	public void SetDataBaseID(ulong dbid)
	{
		dataBaseID = dbid;
	}
}
