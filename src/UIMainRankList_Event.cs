/// <summary>
/// Event-name strings for rank-list results and selection refresh, each equal to its field name.
/// </summary>
public static class UIMainRankList_Event
{
    public static string RltScoreRaceRank = "RltScoreRaceRank";
    public static string RltWinningStreakRank = "RltWinningStreakRank";
    public static string RltWinFirstRank = "RltWinFirstRank";
    public static string RefreshSelect = "RefreshSelect";
}
