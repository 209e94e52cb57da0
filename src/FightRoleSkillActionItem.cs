/*
 * Carries one running skill action: its config object and duration in ticks, when its effect
 * becomes invalid, and the logic ID and type of the release it came from.
 */
using Protocol;

/// <summary>
/// 战斗技能动作项
/// </summary>
public class FightRoleSkillActionItem
{
    #region 属性
    public Config_SkillAction_Object m_kObject;
    public bool     m_bIsChant;
    public int      m_iCutDown;
    public int      m_iDuringTick;
    public SKILL_EFFECT_INVALIDE_TIME m_kInvalideTime;
    public long     m_iReleaseLogicID;
    public SKILL_RELEASE_TYPE m_kReleaseType;
    #endregion

    #region 方法
    public FightRoleSkillActionItem(Config_SkillAction_Object kObject, int iDuringTick, SKILL_EFFECT_INVALIDE_TIME kInvalideTime, long iReleaseLogicID, SKILL_RELEASE_TYPE kReleaseType)
    {
        m_kObject       = kObject;
        // Countdown and chant flag are not parameters; each new item starts them at zero and
        // false.
        m_iCutDown      = 0;
        m_bIsChant      = false;
        m_iDuringTick   = iDuringTick;
        m_kInvalideTime = kInvalideTime; 
        m_iReleaseLogicID = iReleaseLogicID;
        m_kReleaseType  = kReleaseType;
    }
    #endregion
}
