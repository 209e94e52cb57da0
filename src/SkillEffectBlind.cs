/*
 * Blind effect: on its first passing activation it adds one to the target's blind layer count and
 * stops chanting on passive skills, broadcasting 1 when something was interrupted and -1 otherwise
 * in place of an effect value. Ending it takes one layer off.
 */
using System;
using Common;
using UnityEngine;
using Random = System.Random;

[Serializable]
public class SkillEffectBlind : SkillEffectBase
{
    public SkillEffectBlind(int iDuringTick, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kSkillReleaseType,
        long iSkillLogicID, long iLogicID) : base(iDuringTick, kObject, kSkillReleaseType, iSkillLogicID, iLogicID)
    {
    }

    public override void ValidEffect(FightRoleSkillItem kRoleSkillItem, long iAttackLogicID, int iCurrentTick,
        Random kRandom)
    {
        if (false == CheckCanValid(iCurrentTick, kRandom))
            return;

        // Later activations add no further layer.
        if (true == m_bValid)
            return;

        m_bValid = true;
        kRoleSkillItem.m_iBlindLayer++;

        //目标当前技能强制打断
        var bInterruptFireSkill = false;
        // Cancels any passive skill still chanting on the target.
        for (var i = 0; i < kRoleSkillItem.m_kSkillActionItemList.Count; i++)
        {
            var kObject = kRoleSkillItem.m_kSkillActionItemList[i];
            if (null == kObject) continue;
            if (kObject.m_kObject.iSkillReleaseType != (int) SKILL_RELEASE_TYPE.Passive) continue;
            if (kObject.m_bIsChant != true) continue;
            kObject.m_bIsChant = false;
            bInterruptFireSkill = true;
        }

        EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem,
            iAttackLogicID, m_kReleaseType, m_kObject,
            bInterruptFireSkill ? 1 : -1);
    }

    public override void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        // Unlike the base version there is no m_bValid check, so every call lowers the layer
        // count.
        m_bValid = false;
        kRoleSkillItem.m_iBlindLayer--;
    }
}
