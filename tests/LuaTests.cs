using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LuaTests
{
    private readonly string m_Log;

    public LuaTests()
    {
        Setup.Reset();
        LuaConst.luaDir = Path.Combine(Setup.HallPath, "LuaTest" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(LuaConst.luaDir);
        m_Log = Path.Combine(LuaConst.luaDir, "calls.txt").Replace('\\', '/');
    }

    /// <summary>A Main.lua whose functions write "name tag: bytes" lines to a file.</summary>
    private void WriteMain(params string[] functions)
    {
        string script = "local log = io.open([[" + m_Log + "]], 'a')\n";
        foreach (string name in functions)
        {
            script += "function " + name + "(tag, buf)\n"
                + "  local s = ''\n"
                + "  for i = 0, buf.buffer.Length - 1 do s = s .. ' ' .. buf.buffer[i] end\n"
                + "  log:write('" + name + " ' .. tag .. ':' .. s .. '\\n') log:flush()\n"
                + "end\n";
        }
        File.WriteAllText(Path.Combine(LuaConst.luaDir, "Main.lua"), script);
    }

    private string[] Calls()
    {
        return File.Exists(m_Log) ? File.ReadAllLines(m_Log) : new string[0];
    }

    [Fact]
    public void ReadyAndGameMessagesReachLuaThroughCanvasUpdate()
    {
        WriteMain("ServerPack", "OnGameMessage");
        new GameObject("lua").AddComponent<UnityToLua>().InitLua();

        ParseRecv.OnRecv(6, Setup.Id(5));
        ParseRecv.OnRecv(17, new byte[] { 0, 9, 1, 2, 3 });
        PlayerLoop.Step();

        // BRIVEBEX.UserGameReady { user_id = 5 } is field 1, varint 5.
        Assert.Equal(new[] { "ServerPack 10005: 8 5", "OnGameMessage 9: 1 2 3" }, Calls());
    }

    [Fact]
    public void PacketsWaitForInitLuaAndAMissingFunctionIsSkipped()
    {
        WriteMain("OnGameMessage");
        ProtoBuffer.LuaGetData = null;
        ParseRecv.OnRecv(17, new byte[] { 0, 1, 10 });
        ParseRecv.OnRecv(6, Setup.Id(5));
        ParseRecv.OnRecv(17, new byte[] { 0, 2, 20 });
        PlayerLoop.Step();
        Assert.Empty(Calls());
        Assert.Equal(3, CanvasCode.g_GameData.Count);

        new GameObject("lua").AddComponent<UnityToLua>().InitLua();
        PlayerLoop.Step();

        Assert.Equal(new[] { "OnGameMessage 1: 10", "OnGameMessage 2: 20" }, Calls());
        Assert.Empty(CanvasCode.g_GameData);
    }
}
