/*
 * Manages a fixed pool of player-row GameObjects (item) that ParseRecv drives through SendMessage.
 * A row slot is assigned on the first AddPlayerMessage for a record and shown, with its database
 * ID, on the second. Rows stay packed from index 0: removal hides the last active row and shifts
 * later players up one. The itempos field counts assigned slots, while each record's own itempos
 * is its row index or -1.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerList : MonoBehaviour {
	/// <summary>
	/// Set in Start, so it is null until this component has started; PlayerListItem reads item rows
	/// through it.
	/// </summary>
	private static PlayerList instance;
	public static PlayerList Instance {
		get{
			return instance;
		}
	}

	private int itempos = 0;

	public GameObject[] item;
	// Use this for initialization
	void Start () {
		instance = this;
		foreach (var temp in item)
		{
			if (temp != null)
			{
				temp.SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void AddPlayerMessage(UserInfoData.tagUserInfo TUI)
	{
		if (TUI == null) {
			return;
		}
		UserInfoData.tagUserInfo userinfo = UserInfoData.getInstance.GetUserInfoByUserID (TUI.userID);
		if (TUI.itempos < 0) {
			// When every row is taken, the record keeps itempos -1 and is never shown.
			if (itempos >= item.Length) {
				return;
			}
			TUI.itempos = itempos;	// 保存索引
			itempos++;
			Text textinfo = item[TUI.itempos].transform.FindChild("playername").GetComponent<Text>();
			textinfo.text = userinfo.userName;
		}
		else {
			item[TUI.itempos].SetActive (true);
			item[TUI.itempos].GetComponent<PlayerListItem> ().SetDataBaseID (userinfo.dataBaseID);
		}
	}

	void RemovePlayerMessage(UserInfoData.tagUserInfo TUI)
	{
		if (TUI == null) {
			return;
		}
		if (TUI.itempos < 0 || TUI.itempos >= item.Length) {
			// A record with no row is simply dropped from the list.
			UserInfoData.getInstance.otherUserInfo.Remove (TUI);
			return;
		}
		int itempos = TUI.itempos;
		// Example: with rows 0-3 in use, removing row 1 hides row 3 and moves the players at rows
		// 2 and 3 into rows 1 and 2 with their names and database IDs. The counter ends at 3.
		item [this.itempos - 1].SetActive (false);

		if (itempos < this.itempos - 1) {
			for (int i = 1; i < this.itempos; i++) {
				for (int j = 0; j < UserInfoData.getInstance.otherUserInfo.Count; j++) {
					if (itempos + i == UserInfoData.getInstance.otherUserInfo [j].itempos) {
						UserInfoData.getInstance.otherUserInfo [j].itempos = itempos + i - 1;
						Text textinfo = item [UserInfoData.getInstance.otherUserInfo [j].itempos].transform.FindChild ("playername").GetComponent<Text> ();
						textinfo.text = UserInfoData.getInstance.otherUserInfo [j].userName;
						item [itempos + i - 1].GetComponent<PlayerListItem> ().SetDataBaseID (UserInfoData.getInstance.otherUserInfo [j].dataBaseID);
						break;
					}
				}
			}
		}

		//从表中移除删除的玩家
		UserInfoData.getInstance.otherUserInfo.Remove (TUI);
		this.itempos--;
	}

	public void OnClickItem(int num)
	{
		UserInfoData.tagUserInfo TUI = null;
		for (int i = 0; i < UserInfoData.getInstance.otherUserInfo.Count; i++) {
			if (UserInfoData.getInstance.otherUserInfo [i].itempos == num) {
				TUI = UserInfoData.getInstance.otherUserInfo [i];
				break;
			}	
		}
		if (TUI != null) {
			// Clicking toggles the record's isChecked flag and tints the row: an opaque color when
			// checked, fully transparent when not.
			if (!TUI.isChecked) {
				TUI.isChecked = true;
				Image imageinfo = item [TUI.itempos].GetComponent<Image> ();
				imageinfo.color = new Color (15f / 255, 93f / 255, 114f / 255);
			} else {
				TUI.isChecked = false;
				Image imageinfo = item [TUI.itempos].GetComponent<Image> ();
				imageinfo.color = new Color (1, 1, 1, 0);
			}
		}
	}
}
