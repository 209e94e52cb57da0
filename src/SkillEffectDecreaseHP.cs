/*
 * Damage effect. Once CheckCanValid passes for the tick and the random draw, it takes
 * RealEffectValue from the target through CostHP. It then broadcasts a record event.
 */
using Common;
using System;

/// <summary>
/// 扣血
/// </summary>
[Serializable]
public class SkillEffectDecreaseHP : SkillEffectBase
{

    public SkillEffectDecreaseHP(int iDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kSkillReleaseType, long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject, kSkillReleaseType, iSkillLogicID, iLogicID)
    {
    }

    public override void ValidEffect(FightRoleSkillItem kRoleSkillItem, long iAttackLogicID, int iCurrentTick, Random kRandom)
    {
        if (!CheckCanValid(iCurrentTick, kRandom))
        {
            return;
        }

        m_bValid = true;
        // There is no m_bValid guard, so each passing call deals damage again. The amount recorded
        // is what CostHP returns, not RealEffectValue.
        int iDecreaseValue = kRoleSkillItem.CostHP(RealEffectValue);

        Common.EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem, iAttackLogicID, m_kReleaseType, m_kObject, iDecreaseValue);
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        // Only the flag is cleared; HP already taken is not restored.
        m_bValid = false;
    }
}
