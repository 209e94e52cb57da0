/// <summary>
/// 失能
/// </summary>
/// 
using Common;
using System;

/// <summary>
/// Incapacitation effect: it adds one layer and, unlike disarm, shackles and silence, stops
/// chanting actions of every release type.
/// </summary>
[Serializable]
public class SkillEffectIncapacitated : SkillEffectBase
{
    public SkillEffectIncapacitated(int iDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kSkillReleaseType, long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject, kSkillReleaseType, iSkillLogicID, iLogicID)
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
        kRoleSkillItem.m_iIncapacitatedLayer++;

        bool bInterruptChant = false;
        for (int i = 0; i < kRoleSkillItem.m_kSkillActionItemList.Count; ++i)
        {
            FightRoleSkillActionItem kItem = kRoleSkillItem.m_kSkillActionItemList[i];
            if (kItem == null)
            {
                continue;
            }

            if (!kItem.m_bIsChant)
            {
                // No release-type filter: Active and Pursuit chants alike are cut.
                continue;
            }

            bInterruptChant = true;
            kItem.m_bIsChant = false;
        }
        
        // The last argument is 1 if at least one chant was cut and -1 otherwise.
        Common.EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem, iAttackLogicID, m_kReleaseType, m_kObject, 
            bInterruptChant ? 1 : -1);
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        m_bValid = false;
        // The decrement is unconditional, so it must pair with a ValidEffect that passed its
        // guards.
        kRoleSkillItem.m_iIncapacitatedLayer--;
    }
}
