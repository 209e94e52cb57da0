/// <summary>
/// 缴械
/// </summary>
using Common;
using System;

/// <summary>
/// While valid, holds one layer of disarm on the target; InValidEffect removes the layer this
/// instance added.
/// </summary>
[Serializable]
public class SkillEffectDisarm : SkillEffectBase
{
    public SkillEffectDisarm(int iDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kSkillReleaseType, long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject, kSkillReleaseType, iSkillLogicID, iLogicID)
    {
    }

    /// <summary>
    /// Disarm stops chants only for Pursuit-type skill actions. The m_bValid guard keeps one
    /// instance from adding more than one layer.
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
        // Several disarm effects stack on this counter, and each one takes back only its own
        // layer.
        kRoleSkillItem.m_iDisarmLayer++;
        
        bool bInterruptChant = false;
        // Null entries are skipped, and every chanting Pursuit action is stopped, not just the
        // first.
        for (int i = 0; i < kRoleSkillItem.m_kSkillActionItemList.Count; ++i)
        {
            FightRoleSkillActionItem kItem = kRoleSkillItem.m_kSkillActionItemList[i];
            if (kItem == null)
            {
                continue;
            }

            if (kItem.m_kObject.iSkillReleaseType != (int)SKILL_RELEASE_TYPE.Pursuit ||
                !kItem.m_bIsChant)
            {
                continue;
            }

            bInterruptChant = true;
            kItem.m_bIsChant = false;
        }

        // The last argument records whether any chant was cut: 1 if one was, -1 if none was.
        Common.EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem,
            iAttackLogicID, m_kReleaseType, m_kObject, bInterruptChant ? 1 : -1);
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        m_bValid = false;
        // The decrement is unconditional, so call this only after a ValidEffect that passed both
        // guards.
        kRoleSkillItem.m_iDisarmLayer--;
    }
}
