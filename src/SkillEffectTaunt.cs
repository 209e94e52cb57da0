/// <summary>
/// 嘲讽
/// </summary>
using Common;
using System;

/// <summary>
/// Taunt effect: like intervene, it only sets its flag and records RealEffectValue; no role field
/// changes here.
/// </summary>
[Serializable]
public class SkillEffectTaunt : SkillEffectBase
{
    public SkillEffectTaunt(int iDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kSkillReleaseType, long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject, kSkillReleaseType, iSkillLogicID, iLogicID)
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
            // A second call while valid broadcasts no further record.
            return;
        }

        m_bValid = true;

        Common.EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem, iAttackLogicID, m_kReleaseType, m_kObject, RealEffectValue);
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        // With no layer to remove, undoing only clears the flag.
        m_bValid = false;
    }
}
