/*
 * Heal effect. Once CheckCanValid passes, it adds RealEffectValue to the target's current HP and
 * records that amount. If the target is forbidden from healing, no HP changes; a ForbidCure state
 * record with the role's ID is broadcast instead.
 */
using Common;
using System;

/// <summary>
/// 加血
/// </summary>
[Serializable]
public class SkillEffectIncreaseHP : SkillEffectBase
{

    public SkillEffectIncreaseHP(int iDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kSkillReleaseType, long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject, kSkillReleaseType, iSkillLogicID, iLogicID)
    {
    }

    public override void ValidEffect(FightRoleSkillItem kRoleSkillItem, long iAttackLogicID, int iCurrentTick, Random kRandom)
    {
        if (!CheckCanValid(iCurrentTick, kRandom))
        {
            return;
        }

        // The flag is set even when healing is blocked. There is no m_bValid guard, so each
        // passing call heals again.
        m_bValid = true;
            

        if (kRoleSkillItem.IsForbidCure)
        {
            EventLib.Broadcast(FightEvent.FightRecord_State, SKILL_EFFECT_TYPE.ForbidCure, kRoleSkillItem.m_iLogicID);
        } 
        else
        {
            // HP is raised directly, with no cap in this method; for example, 90 HP plus 20 gives
            // 110.
            kRoleSkillItem.m_iCurrentHP += RealEffectValue;
            Common.EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem, iAttackLogicID,
                m_kReleaseType, m_kObject, RealEffectValue);
        }
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        m_bValid = false;
    }
}
