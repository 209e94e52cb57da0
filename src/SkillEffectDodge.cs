/// <summary>
/// 主动躲避
/// </summary>
using Common;
using System;
/// <summary>
/// Dodge effect: it arms a count of dodges instead of changing a field on the role.
/// </summary>
[Serializable]
public class SkillEffectDodge : SkillEffectBase
{
    /// <summary>
    /// Remaining dodges, set when the effect becomes valid; InValidEffect leaves it unchanged.
    /// </summary>
    public int m_iDodgeTimes;

    public SkillEffectDodge(int iDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kSkillReleaseType, long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject, kSkillReleaseType, iSkillLogicID, iLogicID)
    {
    }

    public override void ValidEffect(FightRoleSkillItem kRoleSkillItem, long iAttackLogicID, int iCurrentTick, Random kRandom)
    {
        if (!CheckCanValid(iCurrentTick, kRandom))
        {
            return;
        }

        if (m_bValid)
        {
            return;
        }

        m_bValid = true;
        // The count comes from iAppendEffectValue, not RealEffectValue; for example, a config
        // value of 2 sets and records 2.
        m_iDodgeTimes = m_kObject.iAppendEffectValue;

        Common.EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem, 
            iAttackLogicID, m_kReleaseType, m_kObject, m_iDodgeTimes);
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        m_bValid = false;
    }
}
