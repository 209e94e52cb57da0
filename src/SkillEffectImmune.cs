/// <summary>
/// 无敌
/// </summary>
using Common;
using System;

/// <summary>
/// Immunity effect: while valid, it adds one to the target's m_iImmuneLayer. It cuts no chant and
/// records RealEffectValue.
/// </summary>
[Serializable]
public class SkillEffectImmune : SkillEffectBase
{
    public SkillEffectImmune(int iDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kSkillReleaseType, long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject, kSkillReleaseType, iSkillLogicID, iLogicID)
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
            // The guard keeps one instance from adding a second immunity layer.
            return;
        }

        m_bValid = true;
        kRoleSkillItem.m_iImmuneLayer++;

        Common.EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem,
            iAttackLogicID, m_kReleaseType, m_kObject, RealEffectValue);
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        m_bValid = false;
        // The decrement is unconditional, so it must follow a successful ValidEffect.
        kRoleSkillItem.m_iImmuneLayer--;
    }
}
