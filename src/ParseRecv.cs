/*
 * Decodes frame-server commands, each a command byte plus a raw byte payload, into shared state
 * and UI updates. OnRecv and OnProcess route each command ID to a handler. The handler checks the
 * payload length, marshals the bytes into a GameDef struct through PublicTools.Converter, and then
 * updates GameData, the UserInfoData singleton, the player-list object (through Unity
 * SendMessage), or the game side (through TranslateToGame's queue). Order matters: command 1
 * records the local user ID that the enter and extra-info handlers compare against. A player's row
 * gets a slot on the first AddPlayerMessage for that user and is shown on the second, and commands
 * 2 and 41 each send one.
 */
using System;
using UnityEngine;

public class ParseRecv{
	public delegate void OnUpdateUserInfoDelegate();
	/// <summary>
	/// Invoked with no arguments when a USER_INFO or USER_OTHER_INFO record whose ID matches
	/// GameData.g_stMyselfInfo is stored.
	/// </summary>
	public static OnUpdateUserInfoDelegate OnUpdateUserInfo;

	private static unsafe int headLength = sizeof(HEAD_BASE);
	private static unsafe int nGDHLength = sizeof(GameDataHeader);

	/// <summary>
	/// Resolved once by hierarchy path when this class is first initialized. The enter, exit and
	/// extra-info handlers reach PlayerList's private AddPlayerMessage and RemovePlayerMessage by
	/// name through SendMessage on this object.
	/// </summary>
	private static GameObject ObjPlayerList = GameObject.Find ("FramePanel/RightPanel/liebiaobj/PlayerList");

	/// <summary>
	/// Here nLen is just the array length, so each handler enforces its own size rule. IDs with no
	/// case are dropped silently, and commands 27 and 29 both go to OnChatShowAD.
	/// </summary>
	public static void OnProcess(byte CmdID,byte[] data)
	{
		if (data == null) {
			return;
		}
		int nLen = data.Length;
		switch(CmdID)
		{
		case 1:
			OnRecvMyInfo(data, nLen);
			break;
		case 105:
			OnCopyRoomProperty(data, nLen);
			break;
		case 2://连接
			OnUserEnter(data, nLen);
			break;
		case 3://正常断开
			OnUserExit(data, nLen);
			break;
		case 4://非正常断开
			OnUserOffline(data, nLen);
			break;
		case 5://重连
			OnUserReplay(data, nLen);
			break;
		case 10:
			OnScoreChanged(data, nLen);
			break;
		case 6://准备
			OnUserGameReady(data, nLen);
			break;
		case 9:
			OnUserGameOver(data, nLen);
			break;
		case 7:
			OnUserGameBegin(data, nLen);
			break;
		case 8:
			OnUserGameEnd(data, nLen);
			break;
		case 15:
			OnChatInfo(data, nLen);
			break;
		case 115:
			OnChatAllServer(data, nLen);
			break;
		case 17:
			OnGameMessage(data, nLen);
			break;
		case 104:
			OnGameDismiss(data, nLen);
			break;
		case 20:
			OnGamePostData(data, nLen);
			break;
		case 22:
			OnGameActivate();
			break;
		case 23:
			OnGameBossCome(true);
			break;
		case 25:
			OnGameBossCome(false);
			break;
		case 27:
			OnChatShowAD(data, nLen);
			break;
		case 29:
			OnChatShowAD(data, nLen);
			break;
		case 36:
			OnKick(data, nLen);
			break;
		case 32:
			OnRecvGameOption(data, nLen);
			break;
		case 41:
			OnRecvExtInfo(data, nLen);
			break;
		case 45:
			OnLinkLost(data,nLen);
			break;
		case 80:
			OnRecvGameInfo(data,nLen);
			break;
		case 93:
			OnRecvNewPing();
			break;
		}
	}

	/// <summary>
	/// Entry point for received commands; a null payload is discarded before dispatch.
	/// </summary>
	public static void OnRecv(byte CmdID, byte[] byData){
		if (byData == null) {
			return;
		}
		OnProcess (CmdID, byData);
	}

	public static void OnDis(){
		
	}

	// 处理LOGIN_FSGET_USERINFO
	private static void OnRecvMyInfo(byte[] data, int nLen)
	{
		// A payload must be exactly one PLAYER_INFO or exactly 4 bytes; a 4-byte payload passes
		// this check but changes nothing.
		int size = System.Runtime.InteropServices.Marshal.SizeOf(default(GameDef.PLAYER_INFO));
		if (data == null || (nLen != size && nLen != 4)){
			return;
		}
		if (nLen == size){
			GameDef.PLAYER_INFO cs_UserInfo = (GameDef.PLAYER_INFO)PublicTools.Converter.BytesToStruct2(data, typeof(GameDef.PLAYER_INFO));
			// Stores the local user ID in both userSelf and GameData.g_stMyselfInfo. OnUserEnter
			// and OnRecvExtInfo compare incoming IDs against these, so this command must arrive
			// first for the local player's details to be captured.
			UserInfoData.getInstance.userSelf.userID = cs_UserInfo.wUserID;
			GameData.g_stMyselfInfo = (GameDef.PLAYER_INFO)PublicTools.Converter.BytesToStruct2(data, typeof(GameDef.PLAYER_INFO));
			// The name field is GB2312 bytes; GetGBStr cuts it at the first NUL before it is
			// queued to the game as a UserInfo message.
			string szUser = PublicTools.Converter.GetGBStr(GameData.g_stMyselfInfo.szUserName);
			TranslateToGame.UserInfo(GameData.g_stMyselfInfo.wUserID, szUser);
		}
	}

	private static void OnCopyRoomProperty(byte[] data, int nLen)
	{
		// The payload must be exactly 2 bytes, read as one ushort in machine byte order.
		if (nLen != 2)
			return;
		GameData.g_wRoomProperty = (ushort)PublicTools.Converter.BytesToStruct2(data, typeof(ushort));
	}

	private static void OnUserEnter(byte[] data, int nLen)
	{
		int nSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(GameDef.USER_INFO));
		if (nLen != nSize){
			return;
		}
		GameDef.USER_INFO info = (GameDef.USER_INFO)PublicTools.Converter.BytesToStruct2(data, typeof(GameDef.USER_INFO));
		// When the entrant is the local user, the same fields are mirrored into userSelf.
		if (UserInfoData.getInstance.userSelf.userID == info.wUserID) {
			UserInfoData.getInstance.userSelf.userName = PublicTools.Converter.GetGBStr(info.szUserName);
			UserInfoData.getInstance.userSelf.faceID = info.wFaceID;
			UserInfoData.getInstance.userSelf.netTimelag = info.wNetTimelag;
			UserInfoData.getInstance.userSelf.chairID = info.cChair;
			UserInfoData.getInstance.userSelf.scoreBuf = info.lScoreBuf;
		}

		// Finds or creates the list record for this user ID; the local user gets one too, since
		// there is no self check here.
		UserInfoData.tagUserInfo TUI = UserInfoData.getInstance.AddByUserID (info.wUserID);
		if (TUI != null) {
			TUI.userID = info.wUserID;
			TUI.userName = PublicTools.Converter.GetGBStr (info.szUserName);
			TUI.faceID = info.wFaceID;
			TUI.netTimelag = info.wNetTimelag;
			TUI.chairID = info.cChair;
			TUI.scoreBuf = info.lScoreBuf;

			// On the record's first visit PlayerList assigns it a row and writes the name. On a
			// later visit, for example from OnRecvExtInfo, it shows the row and binds the database
			// ID.
			ObjPlayerList.SendMessage ("AddPlayerMessage", TUI);
		}

		if (GameData.g_stMyselfInfo.wUserID == info.wUserID) {
			GameData.g_stMyselfUserInfo = info;
			if (OnUpdateUserInfo != null)
				OnUpdateUserInfo ();
		}
		
		// The list and self-record updates above happen even for entries that fail IsValidUser;
		// only valid users reach GameData's user table and TranslateToGame.
		if (!info.IsValidUser())
		{
			return;
		}
		GameData.AddUserInfo(info);
		TranslateToGame.UserEnter(info);

		UserScore uscore = new UserScore(ref info, GameData.g_GameInfo.scoreType);

	}

	private static void OnUserOffline(byte[] data, int nLen)
	{
		if (nLen < 2)
			return;
		ushort wUserID = (ushort)PublicTools.Converter.BytesToStruct2(data, typeof(ushort));
		// ushort.MaxValue and any ID of 1024 or more are rejected before the user tables are
		// touched; the same rule applies in every status handler below.
		if (wUserID == ushort.MaxValue || wUserID >= 1024){
			return;
		}
		GameData.UpdateUserStatus(wUserID, (int)USER_STATUS.US_OFFLINE);
	}

	private static void OnUserExit(byte[] data, int nLen)
	{
		if (nLen < 2)
			return;
		ushort wUserID = (ushort)PublicTools.Converter.BytesToStruct2(data, typeof(ushort));
		if (wUserID == ushort.MaxValue || wUserID >= 1024)
		{
			return;
		}
		// GameData is updated and the game notified before the row is removed. If no list record
		// exists, GetUserInfoByUserID yields null and RemovePlayerMessage returns without change.
		GameData.UpdateUserStatus(wUserID, (int)USER_STATUS.US_FREE);
		TranslateToGame.UserExit(wUserID);
		ObjPlayerList.SendMessage("RemovePlayerMessage", UserInfoData.getInstance.GetUserInfoByUserID(wUserID));
	}

	private static void OnUserReplay(byte[] data, int nLen)
	{
		if (nLen < 2)
			return;
		ushort wUserID = (ushort)PublicTools.Converter.BytesToStruct2(data, typeof(ushort));
		if (wUserID == ushort.MaxValue || wUserID >= 1024){
			return;
		}
		// A reconnecting user goes straight back to playing status.
		GameData.UpdateUserStatus(wUserID, (int)USER_STATUS.US_PLAYING);
	}

	//积分发生改变
	private static void OnScoreChanged(byte[] data, int nLen)
	{
		// Only a 42-byte payload is accepted. Bytes 0-1 hold the user ID and bytes 2-5 the new
		// value for lScoreBuf[0]; the remaining bytes are not read here.
		if (nLen != 42)
			return;
		ushort wUserID = (ushort)PublicTools.Converter.BytesToStruct2(data, typeof(ushort));
		if (wUserID == ushort.MaxValue || wUserID >= 1024){
			return;
		}
		int nUserIndex = GameData.FindUserInfoByUserID(wUserID);
		// Users not in GameData's table (index -1) are ignored. Example: bytes 2-5 of 10 00 00 00
		// give 16 on a little-endian machine, written as entry 0.
		if (-1 < nUserIndex){
			byte[] tmpByte = new byte[4];
			System.Array.Copy(data, 2, tmpByte, 0, 4);
			int nWinBuff = (int)PublicTools.Converter.BytesToStruct2(tmpByte, typeof(int));
			GameData.m_UserInfoList[nUserIndex].lScoreBuf[0] = nWinBuff;
		}
		
	}

	//准备
	private static void OnUserGameReady(byte[] data, int nLen)
	{
		if (nLen < 2)
			return;
		ushort wUserID = (ushort)PublicTools.Converter.BytesToStruct2(data, typeof(ushort));
		if (wUserID == ushort.MaxValue || wUserID >= 1024)
			return;
		// Marks the user ready in GameData, then queues a UserGameReady message for the game.
		GameData.UpdateUserStatus(wUserID, (int)USER_STATUS.US_READY);
		TranslateToGame.GameReady(wUserID);
	}

	private static void OnUserGameOver(byte[] data, int nLen)
	{
		if (nLen < 2)
			return;
		ushort wUserID = (ushort)PublicTools.Converter.BytesToStruct2(data, typeof(ushort));
		if (wUserID == ushort.MaxValue || wUserID >= 1024){
			return;
		}
	}

	private static void OnUserGameBegin(byte[] data, int nLen)
	{
		if (nLen < 2)
			return;
		ushort wUserID = (ushort)PublicTools.Converter.BytesToStruct2(data, typeof(ushort));
		if (wUserID == ushort.MaxValue || wUserID >= 1024){
			return;
		}
		// Game start moves the user to playing status.
		GameData.UpdateUserStatus(wUserID, (int)USER_STATUS.US_PLAYING);
	}

	private static void OnUserGameEnd(byte[] data, int nLen)
	{
		if (nLen < 2)
			return;
		ushort wUserID = (ushort)PublicTools.Converter.BytesToStruct2(data, typeof(ushort));
		if (wUserID == ushort.MaxValue || wUserID >= 1024){
			return;
		}
		// Game end returns the user to seated status.
		GameData.UpdateUserStatus(wUserID, (int)USER_STATUS.US_SIT);
	}

	private static void OnLinkLost(byte[] data, int nLen)
	{
		// Losing the link ends the application outright; the payload is ignored.
		Application.Quit();
	}

	/// <summary>
	/// Returns the last level whose threshold the score reaches, from text shaped like
	/// prefix]Name[threshold]Name[threshold]. The piece before the first ']' is always skipped.
	/// Thresholds must ascend, because the loop stops at the first one the score misses. Example:
	/// "x]A[0]B[100]C[500]" with score 150 takes A (150&gt;=0), then B (150&gt;=100), then stops at
	/// C and returns B. If no threshold is met, the built-in default name is returned. A null
	/// leveldata or a non-numeric threshold throws.
	/// </summary>
	public static string GetUserLevel(int score, string leveldata)
	{
		string level = "列兵";
		string[] leveldatalist = leveldata.Split(']');
		bool bIsFirstSplit = false;
		foreach (string s in leveldatalist)
		{
			if (!bIsFirstSplit)
			{
				bIsFirstSplit = true;
				continue;
			}
			string[] oneData = s.Split('[');
			// Pieces without a '[', such as the empty one after the final ']', are skipped.
			if (oneData.Length > 1)
			{
				if (score >= int.Parse(oneData[1]))
				{
					level = oneData[0];
				}
				else
					break;
			}
		}
		return level;
	}

	private static void OnRecvGameInfo(byte[] data, int nLen){
		// The payload must hold at least one HG_GAME_INFO; any bytes after it are decoded as
		// GB2312 text into g_LevelString. Example: with struct size S and a payload of S+15 bytes,
		// the last 15 bytes become the string.
		int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(GameDef.HG_GAME_INFO));
		if (nLen < size){
			return;
		}
		GameData.g_GameInfo = (GameDef.HG_GAME_INFO)PublicTools.Converter.BytesToStruct2(data, typeof(GameDef.HG_GAME_INFO));
		if (nLen > size){
			byte[] byData = new byte[nLen - size];
			System.Array.Copy (data, size, byData, 0, nLen - size);
			GameData.g_LevelString = PublicTools.Converter.GetGBStr (byData);
		}
	}

	private static void OnRecvNewPing(){
	}

	private static void OnChatInfo(byte[] data, int len){
		// Requires exactly one CHAT_INFO; only its szMsg field is decoded and appended to the chat
		// panel.
		int nSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(GameDef.CHAT_INFO));
		if (len != nSize){
			return;
		}
		GameDef.CHAT_INFO info = (GameDef.CHAT_INFO)PublicTools.Converter.BytesToStruct2(data, typeof(GameDef.CHAT_INFO));
		CanvasCode.AddChart(string.Format("{0}", PublicTools.Converter.GetGBStr(info.szMsg)), true);
	}

	private static void OnChatAllServer(byte[] data, int nLen){
		// Requires exactly one SERVERCHAT_INFO. Its name and message fields are formatted as they
		// are, without GetGBStr, behind a fixed prefix.
		int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(GameDef.SERVERCHAT_INFO));
		if (nLen != size){
			return;
		}
		GameDef.SERVERCHAT_INFO csInfo = (GameDef.SERVERCHAT_INFO)PublicTools.Converter.BytesToStruct2(data, typeof(GameDef.SERVERCHAT_INFO));
		CanvasCode.AddChart(string.Format("[全服]{0}说：{1}\n", csInfo.sChatName, csInfo.sChatMsg), false);
	}

	/// <summary>
	/// Byte 1 chooses the route. Values below 128 go to the game with start 1, so byte 1 becomes
	/// the tag and bytes from index 2 on are the payload. Values 129, 130 and 131 use start 6, so
	/// byte 6 is the tag and bytes from index 7 on are the payload. Values 128 and 132-255 are
	/// dropped. Example: a 10-byte message with byte 1 = 5 queues tag 5 with 8 bytes.
	/// </summary>
	private static void OnGameMessage(byte[] data, int len){
		if (len < 3){
			return;
		}
		if (data[1] < 128){		// 1~127 消息由游戏处理
			TranslateToGame.GameMsg (data, len, 1);
		} else {				// 128~255 底层处理
			switch (data[1]){
			case 129:
				TranslateToGame.GameMsg (data, len, 6);
				break;
			case 130:
				TranslateToGame.GameMsg (data, len, 6);
				break;
			case 131:
				TranslateToGame.GameMsg (data, len, 6);
				break;
			}
		}
	}

	private static bool OnGameDismiss(byte[] data, int len){
		if (len < 4){
			return false;
		}
		switch (data[0])
		{
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			break;
		default:
			return false;
		}
		return true;
	}

	private static void OnGamePostData(byte[] data, int len){
		if (len < 3){
			return;
		}
	}

	private static void OnGameActivate(){
	}

	/// <summary>
	/// Command 23 hides the window at CanvasCode.g_Handle through Win32 ShowWindow, and command 25
	/// shows it again.
	/// </summary>
	private static void OnGameBossCome(bool bCome){
		if (bCome){
			Win32API.ShowWindow(CanvasCode.g_Handle, Win32API.SW_HIDE);
		}else{
			Win32API.ShowWindow(CanvasCode.g_Handle, Win32API.SW_SHOW);
		}
	}

	/// <summary>
	/// The whole payload is decoded with no length check; the text stops at the first NUL byte.
	/// </summary>
	private static void OnChatShowAD(byte[] data, int len){
		string stChat = PublicTools.Converter.GetGBStr(data);
		CanvasCode.AddChart(stChat, false);
	}

	private static void OnKick(byte[] data, int nLen){
		int nSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(GameDef.KICK_REASON));
		if (nLen != nSize){
			return;
		}
		GameDef.KICK_REASON info = (GameDef.KICK_REASON)PublicTools.Converter.BytesToStruct2(data, typeof(GameDef.KICK_REASON));
		switch (info.cbReason){
		case 1:	// 异常踢出游戏
			break;
		case 2:	// 其它
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Only the first byte is kept as g_cOption; any further bytes are ignored.
	/// </summary>
	private static void OnRecvGameOption(byte[] data, int nLen){
		if (nLen < 1){
			return;
		}
		GameData.g_cOption = data[0];
	}

	private static void OnRecvExtInfo(byte[] data, int nLen){
		// Requires exactly one USER_OTHER_INFO. It supplies the database ID that PlayerListItem
		// later uses to find the user on hover.
		int size = System.Runtime.InteropServices.Marshal.SizeOf(default(GameDef.USER_OTHER_INFO));
		if (data == null || nLen != size){
			return;
		}
		GameDef.USER_OTHER_INFO info = (GameDef.USER_OTHER_INFO)PublicTools.Converter.BytesToStruct2(data, typeof(GameDef.USER_OTHER_INFO));
		if (UserInfoData.getInstance.userSelf.userID == info.wUserID) {
			UserInfoData.getInstance.userSelf.dataBaseID = info.dwDataBaseID;
		}

		// Updates only userID and dataBaseID on the shared record, leaving the name and scores set
		// by OnUserEnter untouched.
		UserInfoData.tagUserInfo TUI = UserInfoData.getInstance.AddByUserID (info.wUserID);
		if (TUI != null) {
			TUI.userID = info.wUserID;
			TUI.dataBaseID = info.dwDataBaseID;

			ObjPlayerList.SendMessage ("AddPlayerMessage", TUI);
		}

		if (GameData.g_stMyselfInfo.wUserID == info.wUserID) {
			GameData.g_stMyselfOtherInfo = info;
			if (OnUpdateUserInfo != null)
				OnUpdateUserInfo ();
		}

		GameData.AddUserOtherInfo(info);
	}
}
