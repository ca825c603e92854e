/*
 * Reads a player's statistics out of the score buffer of a USER_INFO, where the meaning of each
 * slot depends on the game kind passed in. Kinds 0 and 1 keep wins and losses in slots 1 and 2.
 * Kind 1 also keeps draws in slot 3 and escapes in slot 4. Kind 2 counts slot 1 as games played
 * and slot 2 as escapes. Slot 0 is the score, and any other kind returns 0 from every getter.
 */
using UnityEngine;

public class UserScore 
{
	public UserScore(ref GameDef.USER_INFO info,int kind)
	{
		m_info = info;
		_xGameKindID =kind ;
	}
	/// <summary>
	/// 获取分数
	/// </summary>
	public int GetScore()
	{
		switch (_xGameKindID)
		{
			case 0:
				return m_info.lScoreBuf[0];
			case 1:
				return m_info.lScoreBuf[0];
			case 2:
				return m_info.lScoreBuf[0];
			default:
				return 0;
		}
	}
	
	/// <summary>
	/// 获取胜局数
	/// </summary>
	public int GetWinCount()
	{
		switch (_xGameKindID)
		{
			case 0:
				return m_info.lScoreBuf[1];
			case 1:
				return m_info.lScoreBuf[1];
			case 2:
				return 0;
			default:
				return 0;
		}
	}
	
	/// <summary>
	/// 获取败场场数
	/// </summary>
	public int GetLostCount()
	{
		switch (_xGameKindID)
		{
			case 0:
				return m_info.lScoreBuf[2];
			case 1:
				return m_info.lScoreBuf[2];
			case 2:
				return 0;
			default:
				return 0;
		}
	}
	
	/// <summary>
	/// 获取游戏数
	/// </summary>
	public int GetTotalCount()
	{
		switch (_xGameKindID)
		{
			case 0:
				return m_info.lScoreBuf[1] + m_info.lScoreBuf[2];
			case 1:
				return m_info.lScoreBuf[1] + m_info.lScoreBuf[2] + m_info.lScoreBuf[3];
			case 2:
				return m_info.lScoreBuf[1];
			default:
				return 0;
		}
    }
    
    /// <summary>
    /// 获取和局数
    /// </summary>
    public int GetDrawCount()
    {
        switch (_xGameKindID)
        {
            case 0:
                return 0;
            case 1:
                return m_info.lScoreBuf[3];
            case 2:
                return 0;
            default:
                return 0;
        }
    }
    
    /// <summary>
    /// 获取逃跑局数
    /// </summary>
    public int GetEscapCount()
    {
        switch (_xGameKindID)
        {
            case 0:
                return 0;
            case 1:
                return m_info.lScoreBuf[4];
            case 2:
                return m_info.lScoreBuf[2];
            default:
                return 0;
        }
    }
    
    /// <summary>
    /// 获取胜率
    /// </summary>
    public double GetRateWin()
    {
        switch (_xGameKindID)
        {
            case 0:
                if(GetTotalCount() == 0)
                {
                    return 0;
                }
                // The early return gives 0 instead of dividing by zero games; otherwise the result
                // is a percentage.
                return ((float)GetWinCount() / GetTotalCount() * 100);
            case 1:
                // Draws are left out of the divisor, so 6 wins, 3 losses and 1 draw give 6 / 9 ×
                // 100 ≈ 66.7.
                if(GetTotalCount() - m_info.lScoreBuf[3] == 0)
                {
                    return 0;
                }
                return ((float)GetWinCount() / (GetTotalCount() - m_info.lScoreBuf[3]) * 100);
            case 2:
                return 0;
            default:
                return 0;
        }
    }
    
    public int max(int a,int b) 
    {
        if(a>b)
	    {
	        return a;
	    }
	    return b;
    }
    
    /// <summary>
    /// 获取逃跑率
    /// </summary>
    public double GetRateEscape()
    {
        switch (_xGameKindID)
        {
            case 0:
                return 0;
            case 1:
                if(GetTotalCount() == 0)
                {
                    return 0;
                }
                // Escapes are added to the divisor: with 10 counted games and 2 escapes, the rate
                // is 2 / 12 × 100 ≈ 16.7. max keeps the divisor at least 1.
                return ((float)m_info.lScoreBuf[4] / max(1, GetTotalCount()+m_info.lScoreBuf[4]) * 100);
            case 2:
                if(GetTotalCount() == 0)
                {
                    return 0;
                }
                // For kind 2 the divisor is slot 1 plus slot 2, so 8 and 2 give 2 / 10 × 100 = 20.
                return (float)m_info.lScoreBuf[2] / max(1, m_info.lScoreBuf[1] + m_info.lScoreBuf[2]) * 100;
            default:
                return 0;
        }
    }

	private GameDef.USER_INFO m_info;

	private int _xGameKindID;
}
