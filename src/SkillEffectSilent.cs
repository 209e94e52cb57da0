/*
 * Silence effect. Once valid, it adds one to the target's m_iSilentLayer, stops every chanting
 * Active-type action and records whether any chant was cut. The m_bValid guard keeps one instance
 * from stacking more than one layer. InValidEffect clears the flag and removes that layer.
 */
using Common;
using System;

/// <summary>
/// 沉默
/// </summary>
[Serializable]
public class SkillEffectSilent : SkillEffectBase
{
    public SkillEffectSilent(int iDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kSkillReleaseType, long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject, kSkillReleaseType, iSkillLogicID, iLogicID)
    {
    }

    /// <summary>
    /// Silence interrupts only Active-type actions, unlike disarm and shackles, which target
    /// Pursuit.
    /// </summary>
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
        // Silence from several sources stacks on this counter, and each effect takes back only its
        // own layer.
        kRoleSkillItem.m_iSilentLayer++;

        bool bInterruptChant = false;
        for (int i = 0; i < kRoleSkillItem.m_kSkillActionItemList.Count; ++i)
        {
            FightRoleSkillActionItem kItem = kRoleSkillItem.m_kSkillActionItemList[i];
            if (kItem == null)
            {
                continue;
            }

            // Actions of any other release type keep chanting under silence; null entries are
            // skipped above.
            if (kItem.m_kObject.iSkillReleaseType != (int)SKILL_RELEASE_TYPE.Active)
            {
                continue;
            }

            if (!kItem.m_bIsChant)
            {
                continue;
            }

            bInterruptChant = true;
            kItem.m_bIsChant = false;
        }

        // The last argument is 1 if at least one chant was cut and -1 otherwise.
        Common.EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem, 
            iAttackLogicID, m_kReleaseType, m_kObject, bInterruptChant ? 1 : -1);
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        m_bValid = false;
        // The decrement is unconditional, so it must pair with a successful ValidEffect.
        kRoleSkillItem.m_iSilentLayer--;
    }
}
