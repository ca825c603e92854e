/*
 * Exercises the hall UI panels in the shared scene. The quick-phrase dropdown is filled from
 * frame_res1.ini. The four-slot player list is filled from user frames (2) and other-info frames
 * (41) and emptied by leave frames (3). The user panel shows the local player's face, id, score
 * and level. The constructor's Setup.Reset clears game data between tests, while List and Tooltip
 * are looked up once and shared by all tests.
 */
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>Quick phrases, the player list and the user panel.</summary>
public class PanelTests
{
    private const string Phrase1 = "大家好，很高兴见到各位！";
    private const string Phrase2 = "快点吧，我等得花儿都谢了！";
    private static readonly PlayerList List = Setup.PlayerListObject.GetComponent<PlayerList>();
    /// <summary>
    /// The single tooltip object belongs to slot 0's item; hovering reparents it to the hovered
    /// item, and leaving returns it home.
    /// </summary>
    private static readonly GameObject Tooltip = List.item[0].GetComponent<PlayerListItem>().objUserinfo;

    public PanelTests()
    {
        Setup.Reset();
    }

    // ---- quick phrases

    [Fact]
    public void StartFilledTheDropdownAndChoosingCopiesThePhrase()
    {
        Dropdown dropdown = GameObject.Find("Dropdown-ltshuru").GetComponent<Dropdown>();
        Assert.Equal(new[] { Phrase1, Phrase2 }, dropdown.options.Select(o => o.text));
        Assert.Equal(Phrase1, dropdown.captionText.text);

        // Changing the value updates the caption; it is set back to 0 so later tests see the first
        // phrase.
        dropdown.value = 1;
        Assert.Equal(Phrase2, dropdown.captionText.text);
        dropdown.value = 0;
    }

    [Fact]
    public void OnlyPhraseLinesCountAndThePhraseIsAllAfterTheFirstEquals()
    {
        string ini = Setup.HallPath + "/frame_res1.ini";
        byte[] original = File.ReadAllBytes(ini);
        try
        {
            // Only the "N.短语" lines count: " 1.短语 =  你好  " is trimmed to "你好", "2.短语" has no '='
            // and is skipped, and "3.短语=1+1=2" keeps all of "1+1=2". Without the file the list is
            // empty.
            File.WriteAllText(ini, "[快捷短语]\r\n名字=张三\r\n 1.短语 =  你好  \r\n2.短语\r\n3.短语=1+1=2\r\n",
                Encoding.GetEncoding("GB2312"));
            Assert.Equal(new[] { "你好", "1+1=2" }, FileReader.LoadPhrase());

            File.Delete(ini);
            Assert.Empty(FileReader.LoadPhrase());
        }
        finally
        {
            // The shared ini is always written back, so other tests still read the real phrases.
            File.WriteAllBytes(ini, original);
        }
    }

    // ---- player list

    private static void Join(ushort id, string name, uint dbid, params int[] scores)
    {
        // A player's slot is filled by the user frame but only shown once the other-info frame
        // with their database id arrives.
        ParseRecv.OnRecv(2, Setup.Bytes(Setup.User(id, name, scores)));
        ParseRecv.OnRecv(41, Setup.Bytes(new GameDef.USER_OTHER_INFO { wUserID = id, dwDataBaseID = dbid }));
    }

    private static Text NameText(int slot)
    {
        return List.item[slot].transform.Find("playername").GetComponent<Text>();
    }

    private static string[] Names(int count)
    {
        return Enumerable.Range(0, count).Select(i => NameText(i).text).ToArray();
    }

    private static bool[] Shown()
    {
        return List.item.Select(i => i.activeSelf).ToArray();
    }

    private static string Hover(int slot)
    {
        List.item[slot].GetComponent<PlayerListItem>().OnPointerEnter(new PointerEventData());
        return Tooltip.GetComponentInChildren<Text>().text;
    }

    private static void Leave(int slot)
    {
        List.item[slot].GetComponent<PlayerListItem>().OnPointerExit(new PointerEventData());
    }

    [Fact]
    public void AJoinedPlayerFillsASlotAndHoverShowsTheirRates()
    {
        ParseRecv.OnRecv(2, Setup.Bytes(Setup.User(1, "甲", 300, 8, 3, 1, 4)));
        Assert.Equal("甲", NameText(0).text);
        Assert.False(List.item[0].activeSelf);

        ParseRecv.OnRecv(41, Setup.Bytes(new GameDef.USER_OTHER_INFO { wUserID = 1, dwDataBaseID = 1001 }));
        Assert.True(List.item[0].activeSelf);
        PlayerLoop.Step();

        Transform home = Tooltip.transform.parent;
        // Worked rates: the scores 300, 8, 3, 1, 4 are score, wins, losses, draws and flees,
        // making 16 games. That gives 8 / 16 = 50% won and 4 / 16 = 25% fled.
        Assert.Equal("昵称:甲\nID:1001\n积分:300\n赢:8\n平:1\n输:3\n胜率:50%\n逃跑率:25%", Hover(0));
        Assert.True(Tooltip.activeSelf);
        Assert.Same(List.item[0].transform, Tooltip.transform.parent);
        Assert.Equal(Color.yellow, NameText(0).color);

        Leave(0);
        Assert.False(Tooltip.activeSelf);
        Assert.Same(home, Tooltip.transform.parent);
        Assert.Equal("", Tooltip.GetComponentInChildren<Text>().text);
        Assert.Equal(Color.white, NameText(0).color);
    }

    [Fact]
    public void HoverOverAPlayerWithNoGamesShowsZeroRates()
    {
        Join(1, "甲", 1001, 300);
        PlayerLoop.Step();
        // With no games played, both rates show 0% instead of dividing by zero.
        Assert.EndsWith("胜率:0%\n逃跑率:0%", Hover(0));
        Leave(0);
    }

    [Fact]
    public void RemovingAMiddlePlayerShiftsTheLaterOnesDown()
    {
        for (ushort id = 1; id <= 4; id++)
            Join(id, "u" + id, 100u + id, 0, id);
        PlayerLoop.Step();

        // Removing player 2 moves u3 and u4 down one slot and hides the last slot; the next join
        // then fills that freed fourth slot.
        ParseRecv.OnRecv(3, Setup.Id(2));
        Assert.Equal(new[] { "u1", "u3", "u4" }, Names(3));
        Assert.Equal(new[] { true, true, true, false }, Shown());
        Assert.StartsWith("昵称:u3\n", Hover(1));
        Leave(1);

        Join(5, "u5", 105);
        Assert.Equal("u5", NameText(3).text);
        Assert.True(List.item[3].activeSelf);
    }

    [Fact]
    public void AFullListGivesNoSlotAndItsExitLeavesTheListAlone()
    {
        // Only four slots exist, so the fifth player gets itempos -1 and no slot, and their leave
        // changes nothing on screen.
        for (ushort id = 1; id <= 5; id++)
            Join(id, "u" + id, 100u + id);

        UserInfoData.tagUserInfo fifth = UserInfoData.getInstance.GetUserInfoByUserID(5);
        Assert.Equal(-1, fifth.itempos);
        Assert.Equal(new[] { "u1", "u2", "u3", "u4" }, Names(4));

        ParseRecv.OnRecv(3, Setup.Id(5));
        Assert.Null(UserInfoData.getInstance.GetUserInfoByUserID(5));
        Assert.Equal(new[] { "u1", "u2", "u3", "u4" }, Names(4));
        Assert.Equal(new[] { true, true, true, true }, Shown());
    }

    [Fact]
    public void ClickingAnItemTogglesItsHighlight()
    {
        Join(1, "甲", 1001);
        Image image = List.item[0].GetComponent<Image>();

        List.OnClickItem(0);
        // The first click highlights the item and makes that player the checked user; the second
        // click clears both, and clicking an empty slot leaves its colour alone.
        Assert.Equal(new Color(15f / 255, 93f / 255, 114f / 255, 1), image.color);
        Assert.Same(UserInfoData.getInstance.GetUserInfoByUserID(1), UserInfoData.getInstance.GetCheckedUser());

        List.OnClickItem(0);
        Assert.Equal(new Color(1, 1, 1, 0), image.color);
        Assert.Null(UserInfoData.getInstance.GetCheckedUser());

        Color empty = List.item[1].GetComponent<Image>().color;
        List.OnClickItem(1);
        Assert.Equal(empty, List.item[1].GetComponent<Image>().color);
    }

    // ---- user panel

    private static Text PanelText(string name)
    {
        return GameObject.Find("UserInfoPanel/" + name).GetComponent<Text>();
    }

    private static void ArriveAsMe(ushort face)
    {
        byte[] info = Setup.Bytes(new GameDef.HG_GAME_INFO { scoreType = 1 });
        // The level table follows the game-info struct as "等级]name[threshold]..." text. A score of
        // 250 lies between 200 and 1000, so the panel shows 高手.
        byte[] levels = Encoding.GetEncoding("GB2312").GetBytes("等级]新手[0]高手[200]大师[1000]");
        ParseRecv.OnRecv(80, info.Concat(levels).ToArray());
        // Command 1 says who the local player is (id 9) before their own user and other-info
        // frames arrive.
        ParseRecv.OnRecv(1, Setup.Bytes(new GameDef.PLAYER_INFO { wUserID = 9, szUserName = Setup.Name("我") }));
        GameDef.USER_INFO me = Setup.User(9, "我", 250, 1);
        me.wFaceID = face;
        ParseRecv.OnRecv(2, Setup.Bytes(me));
        ParseRecv.OnRecv(41, Setup.Bytes(new GameDef.USER_OTHER_INFO { wUserID = 9, dwDataBaseID = 123456 }));
        PlayerLoop.Step();
    }

    private static void AssertPanelTexts()
    {
        Assert.Equal("昵称:我", PanelText("nicheng").text);
        Assert.Equal("用户ID:123456", PanelText("id").text);
        Assert.Equal("用户积分:250", PanelText("jifen").text);
        Assert.Equal("高手", PanelText("yxjibie").text);
    }

    [Fact]
    public void MyInfoAndEnterFillThePanelWithMyFace()
    {
        ArriveAsMe(3);

        Sprite face = GameObject.Find("UserInfoPanel/touxiang").GetComponent<Image>().sprite;
        // The face sprite's texture holds exactly the bytes of the named picture file.
        Assert.Equal(File.ReadAllBytes(Setup.HallPath + "/FACEs/BIG/105.png"), face.texture.data);
        AssertPanelTexts();
    }

    [Fact]
    public void AMissingFaceFileKeepsThePictureAndStillSetsTheTexts()
    {
        Image image = GameObject.Find("UserInfoPanel/touxiang").GetComponent<Image>();
        Sprite before = new Sprite();
        image.sprite = before;

        // Face 50 has no picture file, so the earlier sprite stays while the texts are still
        // filled.
        ArriveAsMe(50);

        Assert.Same(before, image.sprite);
        AssertPanelTexts();
    }
}
