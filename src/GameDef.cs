using System;
using System.Runtime.InteropServices;

/// <summary>
/// The frame structs as the Hall sends them: sequential, packed to one byte, with fixed-size
/// arrays and strings, so that Marshal.SizeOf is the size on the wire.
/// </summary>
public class GameDef
{
	public const int NAME_LEN = 32;
	public const int SCORE_LEN = 5;
	public const int CHAT_LEN = 512;
	public const int SERVERCHAT_MSG_LEN = 256;

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct PLAYER_INFO
	{
		public ushort wUserID;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = NAME_LEN)]
		public byte[] szUserName;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct USER_INFO
	{
		public ushort wUserID;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = NAME_LEN)]
		public byte[] szUserName;
		public ushort wFaceID;
		public ushort wNetTimelag;
		public byte cChair;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = SCORE_LEN)]
		public int[] lScoreBuf;
		public int nState;

		// IDs of 1024 and up (65535 among them) are not users of this table.
		public bool IsValidUser()
		{
			return wUserID < 1024;
		}
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct USER_OTHER_INFO
	{
		public ushort wUserID;
		public uint dwDataBaseID;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct HG_GAME_INFO
	{
		public int scoreType;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct CHAT_INFO
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = CHAT_LEN)]
		public byte[] szMsg;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct SERVERCHAT_INFO
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = NAME_LEN)]
		public string sChatName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = SERVERCHAT_MSG_LEN)]
		public string sChatMsg;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct KICK_REASON
	{
		public ushort wUserID;
		public byte cbReason;
	}
}
