using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;

/// <summary>
/// One setup before any test, as the host does it: GB2312, the platform and paths, a copy of the
/// Hall's folder, and the scene that the scripts look up, started by one frame.
/// </summary>
public static class Setup
{
    public static string HallPath;
    public static GameObject PlayerListObject;

    [ModuleInitializer]
    public static void Init()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        HallPath = Path.Combine(Path.GetTempPath(), "frame-tests-" + Guid.NewGuid().ToString("N"));
        CopyFolder(Path.Combine(AppContext.BaseDirectory, "HallFolder"), HallPath);
        Application.platform = RuntimePlatform.WindowsPlayer;
        Application.dataPath = HallPath + "/Frame_Data";
        Host.BuildScene();
        PlayerListObject = GameObject.Find("FramePanel/RightPanel/liebiaobj/PlayerList");
        PlayerLoop.Step();
    }

    public static void CopyFolder(string from, string to)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target, true);
        }
    }

    /// <summary>Forgets every user, as their exits would, and the queued game data.</summary>
    public static void Reset()
    {
        foreach (var user in UserInfoData.getInstance.otherUserInfo.ToArray())
            PlayerListObject.SendMessage("RemovePlayerMessage", user);
        UserInfoData.getInstance.userSelf = new UserInfoData.tagUserInfo();
        GameData.m_UserInfoList.Clear();
        GameData.m_UserOtherInfoList.Clear();
        GameData.g_stMyselfInfo = new GameDef.PLAYER_INFO();
        GameData.g_GameInfo = new GameDef.HG_GAME_INFO();
        CanvasCode.g_GameData.Clear();
    }

    /// <summary>
    /// Writes a Main.lua of these functions into a new LuaConst.luaDir and runs UnityToLua.InitLua;
    /// the functions may write lines with log:write. Gives the log file's path.
    /// </summary>
    public static string StartLua(string functions)
    {
        LuaConst.luaDir = Path.Combine(HallPath, "Lua" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(LuaConst.luaDir);
        string log = Path.Combine(LuaConst.luaDir, "calls.txt").Replace('\\', '/');
        File.WriteAllText(Path.Combine(LuaConst.luaDir, "Main.lua"), "local log = io.open([[" + log + "]], 'a')\n" + functions);
        new GameObject("lua").AddComponent<UnityToLua>().InitLua();
        return log;
    }

    public static string[] Lines(string file)
    {
        return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
    }

    public static byte[] Name(string name)
    {
        byte[] buf = new byte[GameDef.NAME_LEN];
        byte[] gb = Encoding.GetEncoding("GB2312").GetBytes(name);
        Array.Copy(gb, buf, gb.Length);
        return buf;
    }

    public static GameDef.USER_INFO User(ushort id, string name, params int[] scores)
    {
        int[] buf = new int[GameDef.SCORE_LEN];
        Array.Copy(scores, buf, scores.Length);
        return new GameDef.USER_INFO { wUserID = id, szUserName = Name(name), lScoreBuf = buf, cChair = (byte)id };
    }

    public static byte[] Bytes(object frameStruct)
    {
        return PublicTools.Converter.StructToBytes2(frameStruct);
    }

    public static byte[] Id(ushort id)
    {
        return BitConverter.GetBytes(id);
    }
}
