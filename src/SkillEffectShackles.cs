/// <summary>
/// 枷锁
/// </summary>
using Common;
using System;

/// <summary>
/// Shackles effect: adds one layer of m_iShacklesLayer and cuts Pursuit chants, using the same
/// record format as disarm but its own counter.
/// </summary>
[Serializable]
public class SkillEffectShackles : SkillEffectBase
{
    public SkillEffectShackles(int iDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kSkillReleaseType, long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject, kSkillReleaseType, iSkillLogicID, iLogicID)
    {
    }

    /// <summary>
    /// Shackles, like disarm, interrupt only Pursuit-type actions that are currently chanting.
    /// </summary>
    public override void ValidEffect(FightRoleSkillItem kRoleSkillItem, long iAttackLogicID, int iCurrentTick, Random kRandom)
    {
        if (!CheckCanValid(iCurrentTick, kRandom))
        {
            return;
        }

        // The guard keeps one instance from adding a second shackles layer.
        if (m_bValid)
        {
            return;
        }
        
        m_bValid = true;
        kRoleSkillItem.m_iShacklesLayer++;
    
        bool bInterruptChant = false;
        for (int i = 0; i < kRoleSkillItem.m_kSkillActionItemList.Count; ++i)
        {
            FightRoleSkillActionItem kItem = kRoleSkillItem.m_kSkillActionItemList[i];
            if (kItem == null)
            {
                continue;
            }

            // Together with the chant check below, this cuts an action only when it is both
            // Pursuit-type and chanting; null entries are skipped first.
            if (kItem.m_kObject.iSkillReleaseType != (int)SKILL_RELEASE_TYPE.Pursuit)
            {
                continue;
            }

            if (!kItem.m_bIsChant)
            {
                continue;
            }

            // Every matching action in the list is stopped, not only the first one found.
            kItem.m_bIsChant = false;
            bInterruptChant = true;
        }

        // The last argument is 1 if at least one chant was cut and -1 otherwise.
        Common.EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem,
            iAttackLogicID, m_kReleaseType, m_kObject, bInterruptChant ? 1 : -1);
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        m_bValid = false;
        // The decrement is unconditional, so it must follow a ValidEffect that passed both guards.
        kRoleSkillItem.m_iShacklesLayer--;
    }
}
