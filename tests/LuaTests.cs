/*
 * Checks that frames parsed by ParseRecv reach Lua only when a frame runs, and only once Lua has
 * been started. Recorders builds one Lua function per name that logs its tag and every byte of
 * buf.buffer, so the log shows exactly what each call received. The constructor resets shared game
 * data before each test.
 */
using Xunit;

public class LuaTests
{
    public LuaTests()
    {
        Setup.Reset();
    }

    /// <summary>Lua functions that write "name tag: bytes" lines.</summary>
    private static string Recorders(params string[] functions)
    {
        string script = string.Empty;
        foreach (string name in functions)
        {
            script += "function " + name + "(tag, buf)\n"
                + "  local s = ''\n"
                + "  for i = 0, buf.buffer.Length - 1 do s = s .. ' ' .. buf.buffer[i] end\n"
                + "  log:write('" + name + " ' .. tag .. ':' .. s .. '\\n') log:flush()\n"
                + "end\n";
        }
        return script;
    }

    [Fact]
    public void ReadyAndGameMessagesReachLuaThroughCanvasUpdate()
    {
        string log = Setup.StartLua(Recorders("ServerPack", "OnGameMessage"));

        ParseRecv.OnRecv(6, Setup.Id(5));
        // Worked frame: in the payload 0, 9, 1, 2, 3 the second byte 9 becomes the tag, the rest
        // is the buffer, and the leading 0 is not passed on.
        ParseRecv.OnRecv(17, new byte[] { 0, 9, 1, 2, 3 });
        UnityEngine.PlayerLoop.Step();

        // BRIVEBEX.UserGameReady { user_id = 5 } is field 1, varint 5.
        Assert.Equal(new[] { "ServerPack 10005: 8 5", "OnGameMessage 9: 1 2 3" }, Setup.Lines(log));
    }

    [Fact]
    public void PacketsWaitForInitLuaAndAMissingFunctionIsSkipped()
    {
        // With LuaGetData null, parsed frames wait in g_GameData; the step leaves all three
        // queued.
        ProtoBuffer.LuaGetData = null;
        ParseRecv.OnRecv(17, new byte[] { 0, 1, 10 });
        ParseRecv.OnRecv(6, Setup.Id(5));
        ParseRecv.OnRecv(17, new byte[] { 0, 2, 20 });
        UnityEngine.PlayerLoop.Step();
        Assert.Equal(3, CanvasCode.g_GameData.Count);

        // Only OnGameMessage is defined, so the queued ready frame has no ServerPack handler and
        // is skipped, while both game messages arrive in order and the queue empties.
        string log = Setup.StartLua(Recorders("OnGameMessage"));
        UnityEngine.PlayerLoop.Step();

        Assert.Equal(new[] { "OnGameMessage 1: 10", "OnGameMessage 2: 20" }, Setup.Lines(log));
        Assert.Empty(CanvasCode.g_GameData);
    }
}
