/// <summary>
/// Holds one fight role's display state: whether a fight animation is playing, current HP, win and
/// lose streaks and win and lose round counts. Each constructor calls the matching Init. From a
/// FightRoleItem, HP starts at the role's max HP and every counter is zero. From a
/// FightRecordRoleItem, remaining HP, streaks and rounds are copied from the record. Calling Init
/// again resets the state the same way.
/// </summary>
public class UIFight_CacheData
{
    public bool m_bPlayingFightAnim = false;
    public int m_iCurrentHp = 0;
    public int m_iWinningStreak = 0;
    public int m_iLosingStreak = 0;
    public int m_iWinRound = 0;
    public int m_iLoseRound = 0;

    public UIFight_CacheData(FightRoleItem kFightRoleItem)
    {
        Init(kFightRoleItem);
    }

    public UIFight_CacheData(FightRecordRoleItem kFightRecordRoleItem)
    {
        Init(kFightRecordRoleItem);
    }

    public void Init(FightRoleItem kFightRoleItem)
    {
        m_bPlayingFightAnim = false;
        m_iCurrentHp = kFightRoleItem.m_iMaxHP;
        m_iWinningStreak = 0;
        m_iLosingStreak = 0;
        m_iWinRound = 0;
        m_iLoseRound = 0;
    }

    public void Init(FightRecordRoleItem kFightRecordRoleItem)
    {
        m_bPlayingFightAnim = false;
        m_iCurrentHp = kFightRecordRoleItem.m_kRemainHp;
        m_iWinningStreak = kFightRecordRoleItem.m_iWinningStreak;
        m_iLosingStreak = kFightRecordRoleItem.m_iLosingStreak;
        m_iWinRound = kFightRecordRoleItem.m_iWinRound;
        m_iLoseRound = kFightRecordRoleItem.m_iLoseRound;
    }
}
