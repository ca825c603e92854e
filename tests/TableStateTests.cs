/*
 * Feeds raw frames to ParseRecv.OnRecv by command number and checks what they leave in GameData,
 * UserInfoData and the packet queue CanvasCode.g_GameData. The constructor calls Setup.Reset, and
 * xUnit builds a new instance for each test, so each test starts with no users and an empty queue.
 * Frames are built from the frame structs with Setup.Bytes, or by hand where only a few bytes
 * matter. The commands used are 1 for own info, 2 for enter, 3 to 8 for exit and status, 10 for
 * score, 41 for extra info and 80 for game info.
 */
using System;
using System.Linq;
using Xunit;

public class TableStateTests
{
    static readonly UserInfoData Users = UserInfoData.getInstance;

    public TableStateTests()
    {
        Setup.Reset();
    }

    [Fact]
    public void UserScoreRatesComeFromTheEnteredUser()
    {
        // Slot 0 holds the score 300, and slots 1 to 4 hold the counts that kind 1 reads as 6
        // wins, 2 losses, 2 draws and 1 escape.
        ParseRecv.OnRecv(2, Setup.Bytes(Setup.User(7, "甲", 300, 6, 2, 2, 1)));

        GameDef.USER_INFO stored = GameData.m_UserInfoList[GameData.FindUserInfoByUserID(7)];
        UserScore score = new UserScore(ref stored, 1);
        Assert.Equal(300, score.GetScore());
        // The total is 6 + 2 + 2 = 10, without escapes. The win rate is 6 / (6 + 2) × 100 = 75,
        // without draws. The escape rate is 1 / (10 + 1) × 100.
        Assert.Equal(10, score.GetTotalCount());
        Assert.Equal(75, score.GetRateWin(), 3);
        Assert.Equal(100.0 / 11, score.GetRateEscape(), 3);
    }

    static byte[] MyInfo(ushort id, string name)
    {
        return Setup.Bytes(new GameDef.PLAYER_INFO { wUserID = id, szUserName = Setup.Name(name) });
    }

    static byte[] ExtInfo(ushort id, uint dbid)
    {
        return Setup.Bytes(new GameDef.USER_OTHER_INFO { wUserID = id, dwDataBaseID = dbid });
    }

    /// <summary>Frame 10: the ID, the new score, then 36 bytes that are not read.</summary>
    static byte[] ScoreFrame(ushort id, int score, int length = 42)
    {
        // The 0x5A filler makes any value taken from the unread tail nonzero. The default length
        // 42 is 2 bytes of ID, 4 of score and 36 of filler.
        byte[] frame = Enumerable.Repeat((byte)0x5A, length).ToArray();
        // Bytes 0 to 1 hold the ID and bytes 2 to 5 the score, both in BitConverter's byte order.
        Array.Copy(Setup.Id(id), frame, 2);
        Array.Copy(BitConverter.GetBytes(score), 0, frame, 2, 4);
        return frame;
    }

    static GameDef.USER_INFO Stored(ushort id)
    {
        return GameData.m_UserInfoList[GameData.FindUserInfoByUserID(id)];
    }

    [Fact]
    public void MyInfoSetsSelfAndMakesMyLaterFramesFillIt()
    {
        bool updated = false;
        // OnUpdateUserInfo is static, so the handler is kept here and restored in the finally
        // block even when a frame throws.
        var panelHandler = ParseRecv.OnUpdateUserInfo;
        ParseRecv.OnRecv(1, MyInfo(5, "我"));
        Assert.Equal(5UL, Users.userSelf.userID);
        Assert.Equal("我", PublicTools.Converter.GetGBStr(GameData.g_stMyselfInfo.szUserName));
        // Single also checks that the own-info frame queued exactly one packet, tagged 10000.
        Assert.Equal(10000, CanvasCode.g_GameData.Single().Tag);

        ParseRecv.OnUpdateUserInfo = () => updated = true;
        try
        {
            GameDef.USER_INFO me = Setup.User(5, "我自己", 900, 1);
            me.wFaceID = 3;
            // ID 5 is now known as self, so this enter frame fills userSelf. Its chairID becomes 5
            // because Setup.User sets cChair to the ID.
            ParseRecv.OnRecv(2, Setup.Bytes(me));
            ParseRecv.OnRecv(41, ExtInfo(5, 123456));
        }
        finally
        {
            ParseRecv.OnUpdateUserInfo = panelHandler;
        }

        Assert.True(updated);
        Assert.Equal("我自己", Users.userSelf.userName);
        Assert.Equal(3, Users.userSelf.faceID);
        Assert.Equal(5, Users.userSelf.chairID);
        // Setup.User pads the given scores with zeros to GameDef.SCORE_LEN, which makes five
        // entries here.
        Assert.Equal(new[] { 900, 1, 0, 0, 0 }, Users.userSelf.scoreBuf);
        Assert.Equal(123456UL, Users.userSelf.dataBaseID);
        Assert.Equal(5, GameData.g_stMyselfUserInfo.wUserID);
        Assert.Equal(123456U, GameData.g_stMyselfOtherInfo.dwDataBaseID);
    }

    [Fact]
    public void RepeatedEnterAndExtInfoRefreshOneEntry()
    {
        // Extra info arrives before the user's enter and again after. A second enter of the same
        // ID replaces the name and scores, and the second extra info replaces the database ID, all
        // in one entry.
        ParseRecv.OnRecv(41, ExtInfo(7, 70));
        ParseRecv.OnRecv(2, Setup.Bytes(Setup.User(7, "甲", 1)));
        ParseRecv.OnRecv(2, Setup.Bytes(Setup.User(7, "乙", 2)));
        ParseRecv.OnRecv(41, ExtInfo(7, 71));

        Assert.Equal(2, Stored(7).lScoreBuf[0]);
        Assert.Single(GameData.m_UserInfoList);
        UserInfoData.tagUserInfo user = Assert.Single(Users.otherUserInfo);
        Assert.Equal("乙", user.userName);
        Assert.Equal(71UL, user.dataBaseID);
        Assert.Equal(71, GameData.QueryDBID(7));
        Assert.Single(GameData.m_UserOtherInfoList);
        // An ID without extra info gives 0.
        Assert.Equal(0, GameData.QueryDBID(8));
    }

    [Fact]
    public void EnterOfAnInvalidIdStaysOutOfTheGameTable()
    {
        ParseRecv.OnRecv(2, Setup.Bytes(Setup.User(1024, "外", 1)));

        Assert.Empty(GameData.m_UserInfoList);
        Assert.DoesNotContain(CanvasCode.g_GameData, packet => packet.Tag == 10001);
    }

    [Theory]
    [InlineData(4, USER_STATUS.US_OFFLINE)]
    [InlineData(5, USER_STATUS.US_PLAYING)]
    [InlineData(6, USER_STATUS.US_READY)]
    [InlineData(7, USER_STATUS.US_PLAYING)]
    [InlineData(8, USER_STATUS.US_SIT)]
    [InlineData(3, USER_STATUS.US_FREE)]
    public void StatusFramesSetTheUsersStateAndTellTheGameItsChair(byte cmd, USER_STATUS status)
    {
        GameDef.USER_INFO user = Setup.User(1023, "丙", 1);
        // The chair is set apart from the ID so the packet is checked to carry the chair. nState 9
        // is a value that no status frame sets, so any change shows.
        user.cChair = 2;
        user.nState = 9;
        ParseRecv.OnRecv(2, Setup.Bytes(user));
        // The queue is cleared so First finds only the packet raised by the status frame.
        CanvasCode.g_GameData.Clear();

        ParseRecv.OnRecv(cmd, Setup.Id(1023));

        Assert.Equal((int)status, Stored(1023).nState);
        var changed = CanvasCode.g_GameData.First(packet => packet.Tag == 10017);
        // The packet tagged 10017 is a protobuf PlayerStateChanged holding the chair and the new
        // status.
        var message = ProtoBuf.Serializer.Deserialize<BRIVEBEX.PlayerStateChanged>(new System.IO.MemoryStream(changed.Data));
        Assert.Equal(2, message.index);
        Assert.Equal((int)status, message.status);
    }

    [Fact]
    public void ExitTakesTheUserOffThePlayerList()
    {
        ParseRecv.OnRecv(2, Setup.Bytes(Setup.User(7, "甲")));
        ParseRecv.OnRecv(2, Setup.Bytes(Setup.User(8, "乙")));

        ParseRecv.OnRecv(3, Setup.Id(7));
        // An exit of ID 9, which never entered, changes nothing.
        ParseRecv.OnRecv(3, Setup.Id(9));

        Assert.Equal(8UL, Assert.Single(Users.otherUserInfo).userID);
    }

    [Fact]
    public void ScoreFrameSetsSlotZeroOfAKnownUser()
    {
        ParseRecv.OnRecv(2, Setup.Bytes(Setup.User(7, "甲", 300, 6, 2)));

        ParseRecv.OnRecv(10, ScoreFrame(7, -250));
        // A score frame for the unknown ID 8 adds no entry.
        ParseRecv.OnRecv(10, ScoreFrame(8, 999));

        // Only slot 0 is replaced; -250 shows that a negative score is kept as is.
        Assert.Equal(new[] { -250, 6, 2, 0, 0 }, Stored(7).lScoreBuf);
        Assert.Single(GameData.m_UserInfoList);
    }

    [Theory]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    [InlineData(10)]
    public void FramesOfIds65535And1024AndUpAreIgnored(byte cmd)
    {
        foreach (ushort id in new ushort[] { 1024, 65535 })
        {
            GameDef.USER_INFO user = Setup.User(id, "外", 5);
            user.nState = 9;
            // These users are inserted directly because the enter frame would refuse their IDs.
            // This gives the frames something they could change.
            GameData.AddUserInfo(user);
            Users.AddByUserID(id).userID = id;

            ParseRecv.OnRecv(cmd, cmd == 10 ? ScoreFrame(id, 77) : Setup.Id(id));

            Assert.Equal(9, Stored(id).nState);
            Assert.Equal(5, Stored(id).lScoreBuf[0]);
            Assert.NotNull(Users.GetUserInfoByUserID(id));
        }
        // No packet is queued for either ID.
        Assert.Empty(CanvasCode.g_GameData);
    }

    static string State()
    {
        // The snapshot joins everything that a wrong frame could change, so one string comparison
        // covers all of it.
        return string.Join("|", Users.userSelf.userID, Users.otherUserInfo.Count, GameData.g_GameInfo.scoreType,
            GameData.m_UserOtherInfoList.Count, CanvasCode.g_GameData.Count,
            string.Join(",", GameData.m_UserInfoList.Select(u => u.wUserID + ":" + u.nState + ":" + u.lScoreBuf[0])));
    }

    static byte[] Resize(byte[] frame, int length)
    {
        // Array.Resize cuts the array short or pads it with zeros.
        Array.Resize(ref frame, length);
        return frame;
    }

    public static TheoryData<byte, byte[]> WrongSizes()
    {
        byte[] myInfo = MyInfo(9, "错");
        byte[] enter = Setup.Bytes(Setup.User(9, "错", 1));
        return new TheoryData<byte, byte[]>
        {
            { 1, Resize(myInfo, myInfo.Length - 1) },
            { 1, new byte[] { 9, 0, 0, 0 } },
            { 2, Resize(enter, enter.Length - 1) },
            { 41, Resize(ExtInfo(7, 99), 5) },
            { 10, ScoreFrame(7, 500, 41) },
            { 3, new byte[] { 7 } },
            { 4, new byte[] { 7 } },
            { 5, new byte[] { 7 } },
            { 6, new byte[] { 7 } },
            { 7, new byte[] { 7 } },
            { 8, new byte[] { 7 } },
            { 80, new byte[] { 2, 0, 0 } },
        };
    }

    [Theory]
    [MemberData(nameof(WrongSizes))]
    public void PayloadsOfTheWrongSizeAreIgnored(byte cmd, byte[] payload)
    {
        // Self and user 7 are known first, so a wrong-size frame naming ID 9 or ID 7 would have
        // state to change.
        ParseRecv.OnRecv(1, MyInfo(5, "我"));
        ParseRecv.OnRecv(2, Setup.Bytes(Setup.User(7, "甲", 300)));
        CanvasCode.g_GameData.Clear();
        string before = State();

        ParseRecv.OnRecv(cmd, payload);

        Assert.Equal(before, State());
    }

    [Fact]
    public void GameInfoKeepsTheLevelStringWhenNoneFollows()
    {
        // The level string follows the struct as GB2312 ending in a zero byte, and it is stored
        // without that zero.
        byte[] level = System.Text.Encoding.GetEncoding("GB2312").GetBytes("x]新兵[0]老兵[100]\0");
        byte[] info = Setup.Bytes(new GameDef.HG_GAME_INFO { scoreType = 2 });
        ParseRecv.OnRecv(80, info.Concat(level).ToArray());
        Assert.Equal(2, GameData.g_GameInfo.scoreType);
        Assert.Equal("x]新兵[0]老兵[100]", GameData.g_LevelString);

        // A game info frame with nothing after the struct keeps the earlier level string.
        ParseRecv.OnRecv(80, Setup.Bytes(new GameDef.HG_GAME_INFO { scoreType = 1 }));
        Assert.Equal(1, GameData.g_GameInfo.scoreType);
        Assert.Equal("x]新兵[0]老兵[100]", GameData.g_LevelString);
    }

    [Fact]
    public void UserLevelIsTheLastThresholdReachedAfterTheFirstSegment()
    {
        const string levels = "x]A[0]B[100]C[500]";
        // The text up to the first "]" is skipped. The rest is read as name[threshold] pairs, and
        // the result is the last name whose threshold is reached: 250 and 100 give B, 9999 gives
        // C, and -1 falls below A's 0 to the fallback.
        Assert.Equal("B", ParseRecv.GetUserLevel(250, levels));
        Assert.Equal("B", ParseRecv.GetUserLevel(100, levels));
        Assert.Equal("C", ParseRecv.GetUserLevel(9999, levels));
        Assert.Equal("列兵", ParseRecv.GetUserLevel(-1, levels));
        // With no leading segment, "Z[0" is the part skipped, so only A[10] is left, and 5 falls
        // below it.
        Assert.Equal("列兵", ParseRecv.GetUserLevel(5, "Z[0]A[10]"));
        // A threshold that is not a number throws FormatException.
        Assert.Throws<FormatException>(() => ParseRecv.GetUserLevel(5, "x]A[zero]"));
    }

    [Fact]
    public void RemoveByUserIdTakesOnlyThatUser()
    {
        Users.AddByUserID(7).userID = 7;
        Users.AddByUserID(8).userID = 8;

        Users.RemoveByUserID(7);
        // Removing an ID that is not present does nothing.
        Users.RemoveByUserID(9);

        Assert.Equal(8UL, Assert.Single(Users.otherUserInfo).userID);
    }

    [Fact]
    public void CheckedUserIsSelfFirstThenTheFirstCheckedOther()
    {
        UserInfoData.tagUserInfo seven = Users.AddByUserID(7);
        seven.userID = 7;
        UserInfoData.tagUserInfo eight = Users.AddByUserID(8);
        eight.userID = 8;
        Assert.Null(Users.GetCheckedUser());

        eight.isChecked = true;
        Assert.Same(eight, Users.GetCheckedUser());

        // Self is checked first, so it wins over a checked other user.
        Users.userSelf.isChecked = true;
        Assert.Same(Users.userSelf, Users.GetCheckedUser());
    }
}
