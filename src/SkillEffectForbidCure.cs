/// <summary>
/// 禁疗
/// </summary>

using Common;
using System;

/// <summary>
/// Forbid-cure effect: while valid, it holds one layer of m_iForbidCureLayer on the target.
/// SkillEffectIncreaseHP checks the target's IsForbidCure before it heals.
/// </summary>
[Serializable]
public class SkillEffectForbidCure : SkillEffectBase
{
    public SkillEffectForbidCure(int iDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kSkillReleaseType, long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject, kSkillReleaseType, iSkillLogicID, iLogicID)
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
            // A second call while valid adds no further layer and records nothing.
            return;
        }

        m_bValid = true;
        kRoleSkillItem.m_iForbidCureLayer++;

        // The record carries RealEffectValue, although this effect does not apply it to the role.
        Common.EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem, iAttackLogicID, m_kReleaseType, m_kObject, RealEffectValue);
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        m_bValid = false;
        // The decrement is unconditional, so it must pair with a ValidEffect that added the layer.
        kRoleSkillItem.m_iForbidCureLayer--;
    }
}
