public partial class Config_AchievementCondition
{
    static Config_AchievementCondition m_kInstance;
    public static Config_AchievementCondition Instance
    {
        // Not thread-safe; concurrent first reads may each construct an instance.
        get { return m_kInstance ?? (m_kInstance = new Config_AchievementCondition()); }
    }
}
