/// <summary>
/// 新手引导配置
/// </summary>
public static class GuideFightConfig
{
    /// <summary>
    /// A fight start with this battle ID also starts the guide manager.
    /// </summary>
    public static int BattleFieldID = 10001;// 新手引导对战ID
}
