/// <summary>
/// Rank list tabs; UIMainRankList keeps the selected one as an int.
/// </summary>
public enum RankType
{
    Rank_Score,         //天梯榜
    Rank_WinFirst,      //夺冠榜
    Rank_WinningStreak, //连胜榜
}
