/*
 * Holds the client's view of players as a process-wide singleton. userSelf is the local player,
 * and otherUserInfo holds every record created by the receive handlers. Records are keyed by
 * userID and found by linear search. A record's itempos links it to a PlayerList row (-1 for
 * none), and isChecked marks selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class UserInfoData
{
	public class tagUserInfo{
		public ushort faceID{
			get;
			set;
		}
		
		public byte chairID{
			get;
			set;
		}
		
		public ulong dataBaseID {
			get;
			set;
		}

		public ulong userID {
			get;
			set;
		}
		
		public ushort netTimelag{
			get;
			set;
		}

		public string userName {
			get;
			set;
		}

		private int[] _scoreBuf = new int[GameDef.SCORE_LEN];
		public int[] scoreBuf{
			get{
				return _scoreBuf;
			}
			// The array object never changes; assignment copies into it. Null clears every entry,
			// a longer array is truncated, and a shorter one overwrites only its own length,
			// leaving later entries as they were.
			set{
				if (value == null) {
					Array.Clear (_scoreBuf, 0, _scoreBuf.Length);
				} else {
					Array.Copy (value, _scoreBuf, Math.Min (value.Length, _scoreBuf.Length));
				}
			}
		}

		public int itempos = -1;
		public bool isChecked = false;
	}
	
	public tagUserInfo userSelf = new tagUserInfo();
	public List<tagUserInfo> otherUserInfo = new List<tagUserInfo>();

	private UserInfoData() { }
	private static UserInfoData _stInstance = new UserInfoData();
	public static UserInfoData getInstance{
		get{
			return _stInstance;
		}
	}

	/// <summary>
	/// Find-or-create: a new record starts with the default userID and itempos -1, so the caller
	/// must set userID, as ParseRecv does right after.
	/// </summary>
	public tagUserInfo AddByUserID(ulong userID) {
		tagUserInfo userInfo = otherUserInfo.Find (delegate(tagUserInfo obj){
			return obj.userID == userID;
		});
		if (userInfo == null) {
			userInfo = new tagUserInfo ();
			otherUserInfo.Add(userInfo);
		}
		return userInfo;
	}

	/// <summary>
	/// When no record matches, Remove receives null and changes nothing.
	/// </summary>
	public void RemoveByUserID(ulong userID){
		otherUserInfo.Remove(otherUserInfo.Find (delegate(tagUserInfo obj){
			return obj.userID == userID;
		}));
	}

	public tagUserInfo GetUserInfoByDBID(ulong dataBaseID) {
		return otherUserInfo.Find (delegate(tagUserInfo obj){
			return obj.dataBaseID == dataBaseID;
		});
	}

	public tagUserInfo GetUserInfoByUserID(ulong userID) {
		return otherUserInfo.Find (delegate(tagUserInfo obj){
			return obj.userID == userID;
		});
	}
	
	// 获取选中的玩家，选中时只有一个
	public tagUserInfo GetCheckedUser()
	{
		// userSelf is returned first if checked; otherwise the first checked record in list order,
		// or null.
		if (userSelf.isChecked)
		{
			return userSelf;
		}
		return otherUserInfo.Find(delegate(tagUserInfo obj)
		{
			return obj.isChecked;
		});
	}
}
