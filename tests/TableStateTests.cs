using Xunit;

public class TableStateTests
{
    public TableStateTests()
    {
        Setup.Reset();
    }

    [Fact]
    public void UserScoreRatesComeFromTheEnteredUser()
    {
        ParseRecv.OnRecv(2, Setup.Bytes(Setup.User(7, "甲", 300, 6, 2, 2, 1)));

        GameDef.USER_INFO stored = GameData.m_UserInfoList[GameData.FindUserInfoByUserID(7)];
        UserScore score = new UserScore(ref stored, 1);
        Assert.Equal(300, score.GetScore());
        Assert.Equal(10, score.GetTotalCount());
        Assert.Equal(75, score.GetRateWin(), 3);
        Assert.Equal(100.0 / 11, score.GetRateEscape(), 3);
    }
}
