/*
 * Feeds chat frames through ParseRecv.OnRecv and checks the rich text the chat Text ends with.
 * HTML-like font tags become Unity size and color tags, br becomes a newline, and each message
 * ends with a blank line. The constructor clears the chat, so each test sees only its own output.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChatTests
{
    private readonly Text m_Chat = GameObject.Find("Chart/Viewport/Content").GetComponent<Text>();

    public ChatTests()
    {
        CanvasCode.ClearChart();
    }

    /// <summary>
    /// Encodes text as GB2312 and zero-pads it to a fixed frame size; text longer than size makes
    /// Array.Copy throw.
    /// </summary>
    private static byte[] Gb(string text, int size)
    {
        byte[] buf = new byte[size];
        byte[] gb = Encoding.GetEncoding("GB2312").GetBytes(text);
        Array.Copy(gb, buf, gb.Length);
        return buf;
    }

    [Fact]
    public void ChatAndServerChatFramesAddRichTextLines()
    {
        // The font size "3" comes out as size 18, and the br splits the message into two lines.
        ParseRecv.OnRecv(15, Gb("<font color=\"red\" size=\"3\">你好</font><br>ok", GameDef.CHAT_LEN));
        Assert.Equal("<size=18><color=red>你好</color></size>\nok\n\n", m_Chat.text);

        GameDef.SERVERCHAT_INFO info = new GameDef.SERVERCHAT_INFO { sChatName = "系统", sChatMsg = "维护" };
        ParseRecv.OnRecv(115, Setup.Bytes(info));
        Assert.EndsWith("ok\n\n[全服]系统说：维护\n", m_Chat.text);
    }

    [Fact]
    public void FontTagsKeepOnlyKnownColoursAndTheOtherTagsNest()
    {
        // An unknown colour name drops its color tag but keeps the text, a hex colour is kept with
        // the nested i tag, b is kept, and &amp; becomes &.
        ParseRecv.OnRecv(27, Gb("<font color=\"chartreuse\">a</font><font color=\"#00ff00\"><i>b</i></font><b>c</b> &amp;", 128));
        Assert.Equal("a<color=#00ff00><i>b</i></color>c &\n\n", m_Chat.text);
    }

    [Fact]
    public void ALongChatIsCutBackAtLineStartsOnTheNextLine()
    {
        // 100 lines of 101 characters make 10100 characters, well over the 5000 limit. Adding one
        // message must trim from the front at a line start, which is why the text still begins
        // with "line".
        m_Chat.text = new StringBuilder().Insert(0, "line" + new string('x', 96) + "\n", 100).ToString();

        CanvasCode.AddChart("new");

        Assert.True(m_Chat.text.Length <= 5000 + "new\n\n".Length);
        Assert.StartsWith("line", m_Chat.text);
        Assert.EndsWith("\nnew\n\n", m_Chat.text);
    }

    [Fact]
    public async Task ASyncRequestFromAnotherThreadShowsAfterUpdate()
    {
        // A call from a worker thread only queues the text; it appears once a frame runs on the
        // main loop.
        await Task.Run(() => CanvasCode.RequestSync(m_Chat, "synced"));
        Assert.Equal(string.Empty, m_Chat.text);

        PlayerLoop.Step();

        Assert.Equal("synced", m_Chat.text);
    }
}
