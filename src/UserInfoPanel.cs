/*
 * Fills the lobby's player info panel. Start finds the face image and the text fields by object
 * name and hooks UpDateUserInfo to ParseRecv.OnUpdateUserInfo, replacing any earlier handler. Each
 * update runs a coroutine that loads the face picture from disk and then rewrites the texts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// 游戏大厅玩家信息栏
/// </summary>
public class UserInfoPanel : MonoBehaviour {

    private Image imageFace;
    private Text textNickName;
    private Text textID;
    private Text textScore;
    private Text textTitle;

	// Use this for initialization
	void Start () 
    {
        imageFace = GameObject.Find("touxiang").GetComponent<Image>();
        textNickName = GameObject.Find("nicheng").GetComponent<Text>();
        textID = GameObject.Find("id").GetComponent<Text>();
        textScore = GameObject.Find("jifen").GetComponent<Text>();
        textTitle = GameObject.Find("yxjibie").GetComponent<Text>();
        ParseRecv.OnUpdateUserInfo = UpDateUserInfo;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    // A destroyed panel stops receiving user-info updates.
    void OnDestroy()
    {
        if (ParseRecv.OnUpdateUserInfo == UpDateUserInfo)
        {
            ParseRecv.OnUpdateUserInfo = null;
        }
    }

    void UpDateUserInfo()
    {
        StartCoroutine(Refresh());
    }

    IEnumerator Refresh()
    {
        // The file name is the face ID offset by 102, so faceID 3 loads 105.png from the BIG
        // folder.
        WWW www = new WWW(string.Format("file://{0}/FACEs/BIG/{1}.png", FileReader.m_HallPath, 102 + UserInfoData.getInstance.userSelf.faceID));
        yield return www;
        if (www != null && string.IsNullOrEmpty(www.error))
        {
            Texture2D texture = www.texture;
            // Cuts a 77 by 77 pixel region from the texture's bottom-left corner, with a centred
            // pivot.
            Sprite sprite = Sprite.Create(texture, new Rect(0, 0, 77, 77), new Vector2(0.5f, 0.5f));
            imageFace.sprite = sprite;
        }
        www.Dispose();

        // The texts are set after the load finishes, whether or not the picture loaded; both score
        // and level come from score slot 0.
        textNickName.text = string.Format("昵称:{0}", UserInfoData.getInstance.userSelf.userName);
        textID.text = string.Format("用户ID:{0}", UserInfoData.getInstance.userSelf.dataBaseID);
        textScore.text = string.Format("用户积分:{0}", UserInfoData.getInstance.userSelf.scoreBuf[0]);
        textTitle.text = string.Format("{0}", ParseRecv.GetUserLevel(UserInfoData.getInstance.userSelf.scoreBuf[0], GameData.g_LevelString));
    }
}
