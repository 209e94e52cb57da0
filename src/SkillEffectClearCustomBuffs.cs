/*
 * Clearing effect: each passing activation broadcasts and then ends and removes every valid effect
 * on the target whose effect type lies in [min, max), e.g. with 100 and 200 type 150 is cleared
 * and 200 kept. Ending it only clears its flag.
 */
using System;
using Common;
using UnityEngine;
using Random = System.Random;

[Serializable]
public class SkillEffectClearCustomBuffs : SkillEffectBase
{
    private int m_iRangeMax;
    private int m_iRangeMin;

    public SkillEffectClearCustomBuffs(int iRangeMin, int iRangeMax, int iDuringTick,
        Config_SkillEffect_Object kObject,
        SKILL_RELEASE_TYPE kSkillReleaseType, long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject,
        kSkillReleaseType, iSkillLogicID, iLogicID)
    {
        m_iRangeMin = iRangeMin;
        m_iRangeMax = iRangeMax;
    }

    public override void ValidEffect(FightRoleSkillItem kRoleSkillItem, long iAttackLogicID, int iCurrentTick,
        Random kRandom)
    {
        if (false == CheckCanValid(iCurrentTick, kRandom))
            return;

        // There is no once-only guard, so it clears again on every passing activation.
        m_bValid = true;
        EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem,
            iAttackLogicID, m_kReleaseType, m_kObject,
            RealEffectValue);

        // Walking backwards keeps the indexes of unvisited entries stable after RemoveAt.
        for (var i = kRoleSkillItem.m_kSkillEffectList.Count - 1; i >= 0; i--)
        {
            var kObject = kRoleSkillItem.m_kSkillEffectList[i];
            if (null == kObject) continue;
            // Invalid effects in range stay in the list.
            if (true != kObject.m_bValid) continue;
            if (kObject.m_kObject.iEffectType >= m_iRangeMin && kObject.m_kObject.iEffectType < m_iRangeMax)
            {
                kObject.InValidEffect(kRoleSkillItem);
                kRoleSkillItem.m_kSkillEffectList.RemoveAt(i);
            }
        }
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        m_bValid = false;
    }
}
