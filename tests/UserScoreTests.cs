/*
 * Checks how UserScore reads a user's score slots according to the score kind. Kind 0 reads slots
 * 1 and 2 as wins and losses. Kind 1 reads slots 1 to 4 as wins, losses, draws and escapes. Kind 2
 * reads slot 1 as games played and slot 2 as escapes. Kind 3 reads everything as zero. Rates are
 * percentages, and a zero total gives a rate of 0.
 */
using Xunit;

public class UserScoreTests
{
    public UserScoreTests()
    {
        Setup.Reset();
    }

    static UserScore Score(int kind, params int[] buf)
    {
        GameDef.USER_INFO info = Setup.User(1, "甲", buf);
        return new UserScore(ref info, kind);
    }

    [Fact]
    public void KindTwoFromTheGameInfoReadsGamesAndEscapesOfTheEnteredUser()
    {
        // The kind comes from a game info frame and the slots from an enter frame, as in a running
        // game.
        ParseRecv.OnRecv(80, Setup.Bytes(new GameDef.HG_GAME_INFO { scoreType = 2 }));
        ParseRecv.OnRecv(2, Setup.Bytes(Setup.User(3, "乙", 50, 8, 2, 5, 6)));

        GameDef.USER_INFO stored = GameData.m_UserInfoList[GameData.FindUserInfoByUserID(3)];
        UserScore score = new UserScore(ref stored, GameData.g_GameInfo.scoreType);
        Assert.Equal(50, score.GetScore());
        Assert.Equal(8, score.GetTotalCount());
        Assert.Equal(2, score.GetEscapCount());
        // The escape rate is 2 / (8 + 2) × 100 = 20.
        Assert.Equal(20, score.GetRateEscape(), 3);
        Assert.Equal(0, score.GetWinCount());
        Assert.Equal(0, score.GetLostCount());
        Assert.Equal(0, score.GetDrawCount());
        Assert.Equal(0, score.GetRateWin());
    }

    [Fact]
    public void KindZeroCountsWinsAndLossesOnly()
    {
        // Slots 3 and 4 (7 and 9) are ignored. The total is 3 + 1 = 4, and the win rate is 3 / 4 ×
        // 100 = 75.
        UserScore score = Score(0, 100, 3, 1, 7, 9);
        Assert.Equal(100, score.GetScore());
        Assert.Equal(3, score.GetWinCount());
        Assert.Equal(1, score.GetLostCount());
        Assert.Equal(4, score.GetTotalCount());
        Assert.Equal(0, score.GetDrawCount());
        Assert.Equal(0, score.GetEscapCount());
        Assert.Equal(75, score.GetRateWin(), 3);
        Assert.Equal(0, score.GetRateEscape());
    }

    [Fact]
    public void KindOneReadsWinsLossesDrawsAndEscapesFromSlotsOneToFour()
    {
        UserScore score = Score(1, 100, 6, 2, 2, 1);
        Assert.Equal(6, score.GetWinCount());
        Assert.Equal(2, score.GetLostCount());
        Assert.Equal(2, score.GetDrawCount());
        Assert.Equal(1, score.GetEscapCount());
    }

    [Fact]
    public void OtherKindsReadAsZero()
    {
        // Kind 3 reads even the score as zero.
        UserScore score = Score(3, 100, 6, 2, 2, 1);
        Assert.Equal(0, score.GetScore());
        Assert.Equal(0, score.GetWinCount());
        Assert.Equal(0, score.GetLostCount());
        Assert.Equal(0, score.GetTotalCount());
        Assert.Equal(0, score.GetDrawCount());
        Assert.Equal(0, score.GetEscapCount());
        Assert.Equal(0, score.GetRateWin());
        Assert.Equal(0, score.GetRateEscape());
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    public void ZeroTotalsGiveZeroRates(int kind)
    {
        // Only slot 0 is set, so all counts are zero and the rates come out as 0 instead of a
        // division by a zero total.
        UserScore score = Score(kind, 100);
        Assert.Equal(0, score.GetRateWin());
        Assert.Equal(0, score.GetRateEscape());
    }

    [Fact]
    public void KindOneWithOnlyDrawsHasNoWinRate()
    {
        // The total of 3 counts the draws, but wins plus losses is 0, so the win rate is 0.
        UserScore score = Score(1, 100, 0, 0, 3, 0);
        Assert.Equal(3, score.GetTotalCount());
        Assert.Equal(0, score.GetRateWin());
    }
}
