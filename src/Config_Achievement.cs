using System.Collections.Generic;

/// <summary>
/// [Config_Achievement_Config]数据配置类. Ids 0-1000 are the fight tab, 1000-2000 the normal tab;
/// kAchieveChild lists Config_AchievementCondition ids.
/// </summary>
public class Config_Achievement
{
    private static Config_Achievement m_kInstance = null;
    public static Config_Achievement Instance { get { return m_kInstance ?? (m_kInstance = new Config_Achievement()); } }

    public readonly Dictionary<int, Config_Achievement_Object> m_kAllObject = new Dictionary<int, Config_Achievement_Object>();
    public Config_Achievement()
    {
        m_kAllObject.Add(1, new Config_Achievement_Object(new object[] { 1, "积分赛", new List<int> { 1, 2, 3 }, 1, "pic_Achievement_BK1", "" }));
        m_kAllObject.Add(1001, new Config_Achievement_Object(new object[] { 1001, "江湖历练", new List<int> { 10001, 10002, 10003 }, 1, "pic_Achievement_BK2", "" }));
    }

    /// <summary>
    /// Returns null for an unknown id.
    /// </summary>
    public Config_Achievement_Object Get(int kID)
    {
        Config_Achievement_Object kConfig = null;
        if (!m_kAllObject.TryGetValue(kID, out kConfig))
            return null;

        return kConfig;
    }
}
