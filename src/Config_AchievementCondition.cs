/*
 * Builds a lazily created, shared table of achievement condition rows keyed by ID. Each row is
 * passed as an object array in the column order listed above the constructor.
 */
using System.Collections.Generic;

public partial class Config_AchievementCondition
{
    static Config_AchievementCondition m_kInstance;
    public static Config_AchievementCondition Instance
    {
        // The first access runs the constructor and fills the table. Later accesses return that
        // same instance.
        get { return m_kInstance ?? (m_kInstance = new Config_AchievementCondition()); }
    }
    // 列: iID,kName,iConditionType(AchievementType),iCondition1,iCondition2,iReachCount,kReachReward,iLevel,iPoint,kDesc
    public Config_AchievementCondition()
    {
        // The dictionary key repeats the iID column. kReachReward is a two-int list, and
        // iReachCount is the count to reach: here a single completed match.
        m_kAllObject.Add(1, new Config_AchievementCondition_Object(new object[] { 1, "初战", 7, 0, 0, 1, new List<int> { 101, 100 }, 1, 10, "完成1场积分赛" }));
        m_kAllObject.Add(2, new Config_AchievementCondition_Object(new object[] { 2, "百战", 7, 0, 0, 10, new List<int> { 101, 500 }, 2, 20, "完成10场积分赛" }));
        m_kAllObject.Add(3, new Config_AchievementCondition_Object(new object[] { 3, "夺魁", 6, 1, 0, 1, new List<int> { 102, 10 }, 3, 30, "积分赛获得1次第一名" }));
        m_kAllObject.Add(10001, new Config_AchievementCondition_Object(new object[] { 10001, "初入江湖", 100, 0, 0, 1, new List<int> { 101, 100 }, 1, 10, "累计登录1天" }));
        // This is the only row here that sets both iCondition1 and iCondition2.
        m_kAllObject.Add(10002, new Config_AchievementCondition_Object(new object[] { 10002, "武学积累", 102, 103, 1, 100, new List<int> { 101, 200 }, 2, 20, "累计获得100武学碎片" }));
        m_kAllObject.Add(10003, new Config_AchievementCondition_Object(new object[] { 10003, "小有名气", 103, 0, 0, 30, new List<int> { 102, 10 }, 3, 30, "成就点数达到30" }));
    }
}
