/// <summary>
/// Holds one public static event-name string whose value equals its field name.
/// </summary>
public static class AchievementHelper_Event
{
    /// <summary>
    /// 申请成就奖励
    /// </summary>
    public static string  RltAcceptAchieveReward = "RltAcceptAchieveReward";
}
