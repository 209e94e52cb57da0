/*
 * Confusion effect: its first passing activation adds one to the target's confusion layer count
 * and broadcasts the effect value; later activations do nothing, and ending it takes the layer
 * off.
 */
using System;
using Common;
using UnityEngine;
using Random = System.Random;

[Serializable]
public class SkillEffectConfusion : SkillEffectBase
{
    public SkillEffectConfusion(int iDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kSkillReleaseType,
        long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject, kSkillReleaseType, iSkillLogicID, iLogicID)
    {
    }

    public override void ValidEffect(FightRoleSkillItem kRoleSkillItem, long iAttackLogicID, int iCurrentTick,
        Random kRandom)
    {
        if (false == CheckCanValid(iCurrentTick, kRandom))
            return;

        if (true == m_bValid)
            return;

        m_bValid = true;
        kRoleSkillItem.m_iConfusionLayer++;
        EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem,
            iAttackLogicID, m_kReleaseType, m_kObject,
            RealEffectValue);
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        m_bValid = false;
        // No m_bValid check here, so each call lowers the count.
        kRoleSkillItem.m_iConfusionLayer--;
    }
}
