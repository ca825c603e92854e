/*
 * Holds the session's static player and room state: the local player's records, room options and
 * game info, plus two lists of players keyed by wUserID. Lookups scan the lists linearly.
 * AddUserInfo and AddUserOtherInfo replace an entry with the same ID by removing it and appending
 * the new one, so a replaced player moves to the end of its list. UpdateUserStatus stores the new
 * state and reports it to TranslateToGame together with the player's chair.
 */
using System;
using System.Collections.Generic;

public class GameData
{
    public static GameDef.PLAYER_INFO g_stMyselfInfo = new GameDef.PLAYER_INFO();
    public static GameDef.USER_INFO g_stMyselfUserInfo = new GameDef.USER_INFO();
    public static GameDef.USER_OTHER_INFO g_stMyselfOtherInfo = new GameDef.USER_OTHER_INFO();

	public static bool g_Quit = false;
	public static ushort g_wRoomProperty = 0;
	public static byte g_cOption = 0;
	public static string g_LevelString = string.Empty;

	public static GameDef.HG_GAME_INFO g_GameInfo = new GameDef.HG_GAME_INFO ();

	public static List<GameDef.USER_INFO> m_UserInfoList = new List<GameDef.USER_INFO>();
	public static List<GameDef.USER_OTHER_INFO> m_UserOtherInfoList = new List<GameDef.USER_OTHER_INFO>();

	/// <summary>
	/// 根据UserID查找对应的玩家对象
	/// </summary>
	public static int FindUserInfoByUserID(UInt16 uID)
	{
		// Returns the list index of the first matching entry, or -1 when none matches.
		for (int i = 0; i < m_UserInfoList.Count; i++)
		{
            if (m_UserInfoList[i].wUserID == uID)
            {
                return i;
            }
		}
		return -1;
	}

	/// <summary>
	/// 更新玩家状态
	/// </summary>
	public static bool UpdateUserStatus(UInt16 uID, Int32 nState)
    {
        bool flag = false;
        // Every entry with the ID is updated and reported, not just the first one.
        for (int i = 0; i < m_UserInfoList.Count; i++)
        {
            if (m_UserInfoList[i].wUserID == uID)
            {
                // USER_INFO is a struct, so the entry is read, changed and written back.
                GameDef.USER_INFO info = m_UserInfoList[i];
                info.nState = nState;
                m_UserInfoList[i] = info;
                flag = true;
				TranslateToGame.PlayerStateChanged(GetChair(uID), nState);
            }
        }
        return flag;
    }

	/// <summary>
	/// 获取玩家的座位ID
	/// </summary>
	public static int GetChair(UInt16 uID)
	{
		for (int i = 0; i < m_UserInfoList.Count; i++)
		{
			if (m_UserInfoList[i].wUserID == uID)
			{
				return m_UserInfoList[i].cChair;
			}
		}
		// Returns 0 when no player has the ID.
		return 0;
	}

	/// <summary>
	///　添加玩家对象到玩家对象列表
	/// </summary>
	public static void AddUserInfo(GameDef.USER_INFO UserInfo)
	{
        // Only the first existing entry with the same ID is removed before the new one is
        // appended.
        for (int i = 0; i < m_UserInfoList.Count; i++)
        {
            if (m_UserInfoList[i].wUserID == UserInfo.wUserID)
            {
                m_UserInfoList.Remove(m_UserInfoList[i]);
				break;
            }
        }
        m_UserInfoList.Add(UserInfo);
	}

	/// <summary>
	/// 添加玩家其它信息到列表
	/// </summary>
	public static void AddUserOtherInfo(GameDef.USER_OTHER_INFO UserOtherInfo)
	{
		for (int i = 0; i < m_UserOtherInfoList.Count; i++)
		{
			if (m_UserOtherInfoList[i].wUserID == UserOtherInfo.wUserID)
			{
				m_UserOtherInfoList.Remove(m_UserOtherInfoList[i]);
				break;
			}
		}
		m_UserOtherInfoList.Add(UserOtherInfo);
	}

	/// <summary>
	/// 查数据库ID
	/// </summary>
	public static int QueryDBID(UInt32 uID)
	{
		// Returns 0 when no entry has the ID. The stored database ID is cast to int.
		int uDBID = 0;
		for (int i = 0; i < m_UserOtherInfoList.Count; i++)
		{
			if (m_UserOtherInfoList[i].wUserID == uID)
			{
				uDBID = (int)m_UserOtherInfoList[i].dwDataBaseID;
				break;
			}
		}
		return uDBID;
	}
}
