/*
 * Builds a per-round fight report: handlers subscribed by Start turn fight-record events into
 * Chinese text lines and running totals on report items keyed by logic ID, until End removes them.
 * An action-start event must come first for each role, since it puts that role's skill and fate
 * items into m_kSkillItemDict and m_kFateItemDict. Every later handler looks items up there, and
 * logs an error and returns when one is missing. Counterparts are labelled own side or enemy by
 * comparing role logic IDs. The public queries read the same dictionaries to list a role's items
 * and to derive four normalized chart values.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;
using Common;

/// <summary>
/// 战报单回合
/// </summary>
public class FightRecordRoundItem
{
    /// <summary>
    /// 武功战报数据
    /// </summary>
    public Dictionary<long, FightRecordSkillItem> m_kSkillItemDict = new Dictionary<long, FightRecordSkillItem>();

    /// <summary>
    /// 光环战报数据
    /// </summary>
    public Dictionary<long, FightRecordFateItem> m_kFateItemDict = new Dictionary<long, FightRecordFateItem>();

    /// <summary>
    /// 角色战报数据
    /// </summary>
    public Dictionary<long, FightRecordRoleItem> m_kRoleItemDic = new Dictionary<long, FightRecordRoleItem>();

    /// <summary>
    /// Each subscription here is paired with a RemoveListener in End that uses the same event and
    /// delegate, so keep the two lists in step when adding or changing a handler.
    /// </summary>
    public void Start()
    {
        EventLib.AddListener<FightRoleItem>(FightEvent.FightRecord_ActionStart, onEventCallback_FightRecord_ActionStart);
        EventLib.AddListener<FightRoleItem>(FightEvent.FightRecord_ActionEnd, onEventCallback_FightRecord_ActionEnd);
        EventLib.AddListener<int, long, long>(FightEvent.FightRecord_NextTick, onEventCallback_FightRecord_NextTick);
        // The seven generic arguments must line up with the parameters of
        // onEventCallback_FightRecord_LauchSkill: skill type, skill ID, tick, releaser ID,
        // releaser type, and then the damage and effect flags.
        EventLib.AddListener<SKILL_RELEASE_TYPE, long, int, long, SKILL_RELEASE_TYPE, bool, bool>(FightEvent.FightRecord_LauchSkill, onEventCallback_FightRecord_LauchSkill);
        EventLib.AddListener<FIGHT_ATTACK_DAMAGE_TYPE, FightRoleSkillItem, FightRoleSkillItem, int>(FightEvent.FightRecord_AttackDamage, onEventCallback_FightRecord_AttackDamage);
        EventLib.AddListener<FIGHT_ATTACK_DAMAGE_TYPE, FightRoleSkillItem, FightRoleSkillItem, int>(FightEvent.FightRecord_EffectDamage, onEventCallback_FightRecord_EffectDamage);
        EventLib.AddListener<long, long, SKILL_RELEASE_TYPE, Config_SkillEffect_Object>(FightEvent.FightRecord_AddSkillEffect, onEventCallback_FightRecord_AddSkillEffect);
        // Valid-effect events carry the live target skill object rather than only its ID, so the
        // handler can read the target's current HP after the effect has applied.
        EventLib.AddListener<long, FightRoleSkillItem, long, SKILL_RELEASE_TYPE, Config_SkillEffect_Object, int>(FightEvent.FightRecord_VaildSkillEffect, onEventCallback_FightRecord_VaildSkillEffect);
        EventLib.AddListener<long, long, SKILL_RELEASE_TYPE, Config_SkillEffect_Object>(FightEvent.FightRecord_InVaildSkillEffect, onEventCallback_FightRecord_InVaildSkillEffect);
        // State events carry only the effect type and the target skill ID, so the handler can log
        // the state but not which skill or fate caused it.
        EventLib.AddListener<SKILL_EFFECT_TYPE, long>(FightEvent.FightRecord_State, onEventCallback_FightRecord_State);
    }

    /// <summary>
    /// Call once the round's events are done so later fights stop writing into this report. The
    /// recorded dictionaries are not cleared and stay available to the query methods below.
    /// </summary>
    public void End()
    {
        EventLib.RemoveListener<FightRoleItem>(FightEvent.FightRecord_ActionStart, onEventCallback_FightRecord_ActionStart);
        EventLib.RemoveListener<FightRoleItem>(FightEvent.FightRecord_ActionEnd, onEventCallback_FightRecord_ActionEnd);
        EventLib.RemoveListener<int, long, long>(FightEvent.FightRecord_NextTick, onEventCallback_FightRecord_NextTick);
        EventLib.RemoveListener<SKILL_RELEASE_TYPE, long, int, long, SKILL_RELEASE_TYPE, bool, bool>(FightEvent.FightRecord_LauchSkill, onEventCallback_FightRecord_LauchSkill);
        EventLib.RemoveListener<FIGHT_ATTACK_DAMAGE_TYPE, FightRoleSkillItem, FightRoleSkillItem, int>(FightEvent.FightRecord_AttackDamage, onEventCallback_FightRecord_AttackDamage);
        EventLib.RemoveListener<FIGHT_ATTACK_DAMAGE_TYPE, FightRoleSkillItem, FightRoleSkillItem, int>(FightEvent.FightRecord_EffectDamage, onEventCallback_FightRecord_EffectDamage);
        EventLib.RemoveListener<long, long, SKILL_RELEASE_TYPE, Config_SkillEffect_Object>(FightEvent.FightRecord_AddSkillEffect, onEventCallback_FightRecord_AddSkillEffect);
        EventLib.RemoveListener<long, FightRoleSkillItem, long, SKILL_RELEASE_TYPE, Config_SkillEffect_Object, int>(FightEvent.FightRecord_VaildSkillEffect, onEventCallback_FightRecord_VaildSkillEffect);
        EventLib.RemoveListener<long, long, SKILL_RELEASE_TYPE, Config_SkillEffect_Object>(FightEvent.FightRecord_InVaildSkillEffect, onEventCallback_FightRecord_InVaildSkillEffect);
        EventLib.RemoveListener<SKILL_EFFECT_TYPE, long>(FightEvent.FightRecord_State, onEventCallback_FightRecord_State);
    }

    // 战报行动开始,记录角色行动数据
    private void onEventCallback_FightRecord_ActionStart(FightRoleItem kRoleItem)
    {
        // Each role gets one record per round object; Dictionary.Add throws if the same logic ID
        // starts an action twice here. The same holds for the skill and fate IDs added below, so
        // those IDs must be unique across all roles in the round.
        FightRecordRoleItem kRecordRoleItem = new FightRecordRoleItem(kRoleItem);
        // InitData is called here with the role, and again by the action-end handler with the role
        // as it stands then.
        kRecordRoleItem.InitData(kRoleItem);
        m_kRoleItemDic.Add(kRoleItem.m_iLogicID, kRecordRoleItem);
        // Adds each lineup skill entry to the round-level lookup keyed by skill logic ID, which
        // the launch, damage and effect handlers search.
        foreach (var item in kRecordRoleItem.m_kLineUpRecordSkillDic)
        {
            m_kSkillItemDict.Add(item.Key, item.Value);
        }
        // Fate entries go to their own lookup, used when an event's release type is Fate.
        foreach (var item in kRecordRoleItem.m_kLineUpRecordFateDict)
        {
            m_kFateItemDict.Add(item.Key, item.Value);
        }
    }

    // 战报行动结束,计算伤害/恢复数据
    private void onEventCallback_FightRecord_ActionEnd(FightRoleItem kRoleSkillItem)
    {
        FightRecordRoleItem kRecordRoleItem;
        // A role without an action-start record only gets an error log, and its data is not
        // refreshed.
        if (!m_kRoleItemDic.TryGetValue(kRoleSkillItem.m_iLogicID, out kRecordRoleItem))
        {
            LoggerLib.Error(string.Format("找不到角色战报数据{0}", kRoleSkillItem.m_iLogicID));
            return;
        }
        // Refreshes the existing record from the role's state at action end; the dictionary keeps
        // the same record under the same key.
        kRecordRoleItem.InitData(kRoleSkillItem);
    }

    // 添加显示标题数据
    private void onEventCallback_FightRecord_NextTick(int iTick, long iRoleLogicID, long iAgainstLogicID)
    {
        // Both the acting role and its opponent get a title for this tick. A missing record for
        // either one is logged and skipped without stopping the other.
        AddTitleDescription(iTick, iRoleLogicID);
        AddTitleDescription(iTick, iAgainstLogicID);
    }

    /// <summary>
    /// Adds the tick title to each of the role's lineup skills and fates whose recorded remaining
    /// HP is above zero. m_iRemainHP is updated by the damage and effect handlers, so an item never
    /// hit keeps the value it had before any hit.
    /// </summary>
    private void AddTitleDescription(int iTick, long iRoleLogicID)
    {
        FightRecordRoleItem kFightRecordRoleItem;
        if (!m_kRoleItemDic.TryGetValue(iRoleLogicID, out kFightRecordRoleItem))
        {
            LoggerLib.Error(string.Format("找不到对应角色战报数据{0}", iRoleLogicID));
            return;
        }

        foreach (FightRecordBaseItem kFightRecordSkillItem in kFightRecordRoleItem.m_kLineUpRecordSkillDic.Values)
        {
            // Zero is excluded as well as negatives, so a skill knocked down to exactly 0 stops
            // receiving titles.
            if (kFightRecordSkillItem.m_iRemainHP > 0)
            {
                kFightRecordSkillItem.AddTitleDescription(iTick);
            }
        }
        foreach (FightRecordBaseItem kFightRecordFateItem in kFightRecordRoleItem.m_kLineUpRecordFateDict.Values)
        {
            // Fates follow the same remaining-HP rule as skills, reading m_iRemainHP through the
            // shared base type.
            if (kFightRecordFateItem.m_iRemainHP > 0)
              kFightRecordFateItem.AddTitleDescription(iTick);
        }
    }

    // 添加行动效果,需要区分只造成伤害和只有效果的情况
    private void onEventCallback_FightRecord_LauchSkill(SKILL_RELEASE_TYPE kSkillType, long iSkillLogicID, int iTick, long iReleaseLogicID, SKILL_RELEASE_TYPE kReleaseType, bool bDamage, bool bEffect)
    {
        // The launched skill must already be recorded; otherwise nothing is written, not even its
        // title.
        FightRecordSkillItem kFightRecordSkillItem;
        if (!m_kSkillItemDict.TryGetValue(iSkillLogicID, out kFightRecordSkillItem))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iSkillLogicID));
            return;
        }

        // iReleaseLogicID 有武功和被动光环两种
        if (iReleaseLogicID != 0 && (iReleaseLogicID != iSkillLogicID))
        {
            // Reached only when another skill or fate triggered this launch, meaning the releaser
            // ID is nonzero and not the skill itself. A self-launch skips straight to the title
            // below.
            FightRecordBaseItem kSourceRecordSkillItem = null;
            // Fate releasers are looked up among fates, and every other release type is treated as
            // a skill. A missing releaser aborts before the title is appended.
            switch (kReleaseType)
            {
                case SKILL_RELEASE_TYPE.Fate:
                    if (!m_kFateItemDict.ContainsKey(iReleaseLogicID))
                    {
                        LoggerLib.Error(string.Format("找不到对应光环战报数据{0}", iReleaseLogicID));
                        return;
                    }
                    kSourceRecordSkillItem = m_kFateItemDict[iReleaseLogicID];
                    break;
                default:
                    if (!m_kSkillItemDict.ContainsKey(iReleaseLogicID))
                    {
                        LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iReleaseLogicID));
                        return;
                    }
                    kSourceRecordSkillItem = m_kSkillItemDict[iReleaseLogicID];
                    break;
            }

            // The same role logic ID on releaser and launched skill yields 我方, different IDs yield
            // 敌方. For example, a fate of role 5 triggering a skill of role 5 gives 我方, while one
            // of role 7 gives 敌方.
            string kTargetStr = ((kSourceRecordSkillItem.m_iRoleLogicID == kFightRecordSkillItem.m_iRoleLogicID) ? "我方" : "敌方");
            string kReleaseString = "　　受到" + kTargetStr + kSourceRecordSkillItem.m_kFullName + "添加行动效果";
            // The trigger note always goes to the full list. It goes to the damage or effect list
            // only when the launch produces that kind of result.
            kFightRecordSkillItem.m_kTotal_RecordList.Add(kReleaseString);

            if (bDamage)
            {
                kFightRecordSkillItem.m_kDamage_RecordList.Add(kReleaseString);
            }
            if (bEffect)
            {
                kFightRecordSkillItem.m_kEffect_RecordList.Add(kReleaseString);
            }
        }
        // Runs for both self-launched and triggered skills, passing on the same damage and effect
        // flags.
        kFightRecordSkillItem.Append_Skill_TitleDes(kSkillType, iTick, bDamage, bEffect);
    }

    // 伤害数据
    private void onEventCallback_FightRecord_AttackDamage(FIGHT_ATTACK_DAMAGE_TYPE kDamageType, FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, int iCostHP)
    {
        // Text lines, the damage and bear totals and the defender's remaining HP are updated
        // first. The lookups below repeat those in FightRecord_Damage, so a missing item there
        // also stops the side counters here.
        FightRecord_Damage(kDamageType, kAttackRoleSkillItem, kDefenseRoleSkillItem, iCostHP);

        FightRecordSkillItem kAttackRecordSkillItem;
        if (!m_kSkillItemDict.TryGetValue(kAttackRoleSkillItem.m_iLogicID, out kAttackRecordSkillItem))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kAttackRoleSkillItem.m_iLogicID));
            return;
        }
        FightRecordSkillItem kDefenseRecordSkillItem;
        if (!m_kSkillItemDict.TryGetValue(kDefenseRoleSkillItem.m_iLogicID, out kDefenseRecordSkillItem))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kDefenseRoleSkillItem.m_iLogicID));
            return;
        }

        // Sorted by whether attacker and defender skills belong to the same role: the same role
        // goes to the Self counters, different roles to the Enemy counters, and both are kept on
        // the attacker's item. Hits on a DanTian skill also add to a DanTian sub-total. For
        // example, 30 damage to an enemy DanTian skill raises m_iEnemyAttackActionDamage and
        // m_iEnemyAttackActionDanTianDamage by 30 each.
        if (kAttackRecordSkillItem.m_iRoleLogicID == kDefenseRecordSkillItem.m_iRoleLogicID) // 对敌攻击
        {
            kAttackRecordSkillItem.m_iSelfAttackActionDamage += iCostHP;
            if (kDefenseRecordSkillItem.m_kSkillPos == FIGHT_SKILL_POS.DanTian)
            {
                kAttackRecordSkillItem.m_iSelfAttackActionDanTianDamage += iCostHP;
            }
        }
        else               // 敌方攻击
        {
            kAttackRecordSkillItem.m_iEnemyAttackActionDamage += iCostHP;
            if (kDefenseRecordSkillItem.m_kSkillPos == FIGHT_SKILL_POS.DanTian)
            {
                kAttackRecordSkillItem.m_iEnemyAttackActionDanTianDamage += iCostHP;
            }
        }
    }

    // 添加特效数据
    private void onEventCallback_FightRecord_EffectDamage(FIGHT_ATTACK_DAMAGE_TYPE kDamageType, FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, int iCostHP)
    {
        // Shares the text and totals path with attack damage, but here the side counters go on the
        // defender's item instead of the attacker's.
        FightRecord_Damage(kDamageType, kAttackRoleSkillItem, kDefenseRoleSkillItem, iCostHP);

        FightRecordSkillItem kDefenseRecordSkillItem;
        if (!m_kSkillItemDict.TryGetValue(kDefenseRoleSkillItem.m_iLogicID, out kDefenseRecordSkillItem))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kDefenseRoleSkillItem.m_iLogicID));
            return;
        }

        // Counted as Self damage on the defender no matter who caused it; the DanTian sub-total
        // grows only when the defender sits in the DanTian position.
        kDefenseRecordSkillItem.m_iSelfAttackActionDamage += iCostHP;
        if (kDefenseRecordSkillItem.m_kSkillPos == FIGHT_SKILL_POS.DanTian)
        {
            kDefenseRecordSkillItem.m_iSelfAttackActionDanTianDamage += iCostHP;
        }
    }

    // 计算伤害
    private void FightRecord_Damage(FIGHT_ATTACK_DAMAGE_TYPE kDamageType, FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, int iCostHP)
    {
        // Both skills must be recorded. If either is missing, the whole record is skipped,
        // including the HP update.
        FightRecordSkillItem kAttackRecordSkillItem;
        if (!m_kSkillItemDict.TryGetValue(kAttackRoleSkillItem.m_iLogicID, out kAttackRecordSkillItem))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kAttackRoleSkillItem.m_iLogicID));
            return;
        }
        FightRecordSkillItem kDefenseRecordSkillItem;
        if (!m_kSkillItemDict.TryGetValue(kDefenseRoleSkillItem.m_iLogicID, out kDefenseRecordSkillItem))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kDefenseRoleSkillItem.m_iLogicID));
            return;
        }
        // The label appears in both the attacker's line and the defender's line, so each side
        // reads the other as 我方 or 敌方 in the same way.
        string kTargetStr = ((kAttackRecordSkillItem.m_iRoleLogicID == kDefenseRecordSkillItem.m_iRoleLogicID) ? "我方" : "敌方");
        string kReleaseString = "";
        string kTargetString = "";
        // Each damage type yields an attacker line naming the defender and a defender line naming
        // the attacker. Both show the HP lost in red and, in brackets, the defender's current HP
        // after the hit. A type other than these four leaves both strings empty.
        switch (kDamageType)
        {
            case FIGHT_ATTACK_DAMAGE_TYPE.GeneralExternalDamage:
                // For example, 120 external damage from a normal attack to an enemy skill left at
                // 380 reads 发动普通攻击，造成招式伤害：敌方 plus the skill name, then
                // 损失<color=#FF0000>120</color>气量(380).
                kReleaseString = string.Format("　发动普通攻击，造成招式伤害：{0}{1}损失{2}气量({3})", kTargetStr, kDefenseRecordSkillItem.m_kFullName, FormatString(iCostHP), kDefenseRoleSkillItem.m_iCurrentHP);
                kTargetString = string.Format("　　受到{0}{1}普通攻击的招式伤害，损失{2}气量({3})", kTargetStr, kAttackRecordSkillItem.m_kFullName, FormatString(iCostHP), kDefenseRoleSkillItem.m_iCurrentHP);
                break;
            case FIGHT_ATTACK_DAMAGE_TYPE.GeneralInternalDamage:
                kReleaseString = string.Format("　发动普通攻击，造成内功伤害：{0}{1}损失{2}气量({3})", kTargetStr, kDefenseRecordSkillItem.m_kFullName, FormatString(iCostHP), kDefenseRoleSkillItem.m_iCurrentHP);
                kTargetString = string.Format("　　受到{0}{1}普通攻击的内功伤害，损失{2}气量({3})", kTargetStr, kAttackRecordSkillItem.m_kFullName, FormatString(iCostHP), kDefenseRoleSkillItem.m_iCurrentHP);
                break;
            case FIGHT_ATTACK_DAMAGE_TYPE.SkillExternalDamage:
                kReleaseString = string.Format("　　　造成招式伤害：{0}{1}损失{2}气量({3})", kTargetStr, kDefenseRecordSkillItem.m_kFullName, FormatString(iCostHP), kDefenseRoleSkillItem.m_iCurrentHP);
                kTargetString = string.Format("　　受到{0}{1}技能攻击的招式伤害，损失{2}气量({3})", kTargetStr, kAttackRecordSkillItem.m_kFullName, FormatString(iCostHP), kDefenseRoleSkillItem.m_iCurrentHP);
                break;
            case FIGHT_ATTACK_DAMAGE_TYPE.SkillInternalDamage:
                kReleaseString = string.Format("　　　造成内功伤害：{0}{1}损失{2}气量({3})", kTargetStr, kDefenseRecordSkillItem.m_kFullName, FormatString(iCostHP), kDefenseRoleSkillItem.m_iCurrentHP);
                kTargetString = string.Format("　　受到{0}{1}技能攻击的内功伤害，损失{2}气量({3})", kTargetStr, kAttackRecordSkillItem.m_kFullName, FormatString(iCostHP), kDefenseRoleSkillItem.m_iCurrentHP);
                break;
        }

        // The attacker's line goes to its total and damage lists and the defender's line to its
        // total and bear lists, so each filtered list holds only entries for the role that item
        // played.
        kAttackRecordSkillItem.m_kTotal_RecordList.Add(kReleaseString);
        kAttackRecordSkillItem.m_kDamage_RecordList.Add(kReleaseString);

        kDefenseRecordSkillItem.m_kTotal_RecordList.Add(kTargetString);
        kDefenseRecordSkillItem.m_kBear_RecordList.Add(kTargetString);

        // Every call raises the attacker's dealt total and the defender's received total by the
        // same iCostHP.
        kAttackRecordSkillItem.m_iTotalDamage += iCostHP;
        kDefenseRecordSkillItem.m_iTotalBear += iCostHP;

        // Warns when the defender's recorded HP already equals its current HP after a hit, meaning
        // the value the report last saw did not change; a recorded 0 never warns. This check must
        // run before the assignment below overwrites m_iRemainHP.
        if (kDefenseRecordSkillItem.m_iRemainHP != 0 && kDefenseRecordSkillItem.m_iRemainHP == kDefenseRoleSkillItem.m_iCurrentHP)
        {
            LoggerLib.Warn(string.Format("{0} 战报血量未变更", kDefenseRecordSkillItem.m_iRoleLogicID));
        }
        // Keeps the report's HP in step with the live skill. AddTitleDescription reads it to stop
        // adding titles once it reaches zero.
        kDefenseRecordSkillItem.m_iRemainHP = kDefenseRoleSkillItem.m_iCurrentHP;
    }

    // 添加特效
    private void onEventCallback_FightRecord_AddSkillEffect(long iReleaseLogicID, long iLogicID, SKILL_RELEASE_TYPE kReleaseType, Config_SkillEffect_Object kObject)
    {
        // The target skill is required. A missing target or releaser means no lines are written
        // and no effect is counted.
        FightRecordSkillItem kRecordSkillItem;
        if (!m_kSkillItemDict.TryGetValue(iLogicID, out kRecordSkillItem))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iLogicID));
            return;
        }

        FightRecordBaseItem kSourceRecordSkillItem = null;
        switch (kReleaseType)
        {
            case SKILL_RELEASE_TYPE.Fate:
                if (!m_kFateItemDict.ContainsKey(iReleaseLogicID))
                {
                    LoggerLib.Error(string.Format("找不到对应光环战报数据{0}", iReleaseLogicID));
                    return;
                }
                kSourceRecordSkillItem = m_kFateItemDict[iReleaseLogicID];
                break;
            default:
                if (!m_kSkillItemDict.ContainsKey(iReleaseLogicID))
                {
                    LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iReleaseLogicID));
                    return;
                }
                kSourceRecordSkillItem = m_kSkillItemDict[iReleaseLogicID];
                break;
        }

        // Compares the releaser's role with the target's role. For example, a fate of role 5
        // adding an effect to a skill of role 5 gives 我方.
        string kTargetStr = ((kSourceRecordSkillItem.m_iRoleLogicID == kRecordSkillItem.m_iRoleLogicID) ? "我方" : "敌方");

        // The releaser gets the 对 line in its effect and total lists, and its m_iTotalEffect grows
        // by one per added effect.
        string kReleaseString = "　　对" + kTargetStr + kRecordSkillItem.m_kFullName + "添加" + kObject.kName + "效果";
        kSourceRecordSkillItem.m_kEffect_RecordList.Add(kReleaseString);
        kSourceRecordSkillItem.m_kTotal_RecordList.Add(kReleaseString);

        // The target gets the mirrored 受到 line, but only in its total list.
        kRecordSkillItem.m_kTotal_RecordList.Add("　　受到" + kTargetStr + kSourceRecordSkillItem.m_kFullName + "添加" + kObject.kName + "效果");
        kSourceRecordSkillItem.m_iTotalEffect ++;
    }

    // 计算特效
    private void onEventCallback_FightRecord_VaildSkillEffect(long iReleaseLogicID, FightRoleSkillItem kRoleSkillItem, long iTriggerLogicID, SKILL_RELEASE_TYPE kReleaseType, Config_SkillEffect_Object kObject, int iRealValue)
    {
        // kRoleSkillItem is the live target skill; its current HP is read below, after the effect
        // has taken hold.
        FightRecordSkillItem kRecordSkillItem;
        if (!m_kSkillItemDict.TryGetValue(kRoleSkillItem.m_iLogicID, out kRecordSkillItem))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", kRoleSkillItem.m_iLogicID));
            return;
        }

        FightRecordBaseItem kSourceRecordSkillItem = null;
        switch (kReleaseType)
        {
            case SKILL_RELEASE_TYPE.Fate:
                if (!m_kFateItemDict.ContainsKey(iReleaseLogicID))
                {
                    LoggerLib.Error(string.Format("找不到对应光环战报数据{0}", iReleaseLogicID));
                    return;
                }
                kSourceRecordSkillItem = m_kFateItemDict[iReleaseLogicID];
                break;
            default:
                if (!m_kSkillItemDict.ContainsKey(iReleaseLogicID))
                {
                    LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iReleaseLogicID));
                    return;
                }
                kSourceRecordSkillItem = m_kSkillItemDict[iReleaseLogicID];
                break;
        }

        // The trigger item is credited with the Self or Enemy recovery and damage counters. When
        // iTriggerLogicID is not a recorded skill, the releaser itself is credited.
        FightRecordBaseItem kTriggerRecordSkillItem = null;
        if (m_kSkillItemDict.ContainsKey(iTriggerLogicID))
        {
            kTriggerRecordSkillItem = m_kSkillItemDict[iTriggerLogicID];
        }
        else
        {
            kTriggerRecordSkillItem = kSourceRecordSkillItem;
        }

        string kTargetStr = ((kSourceRecordSkillItem.m_iRoleLogicID == kRecordSkillItem.m_iRoleLogicID) ? "我方" : "敌方");
        string kReleaseName = kSourceRecordSkillItem.m_kFullName;
        // Every valid effect first logs a generic 起效 line with the effect's base description. It
        // goes to the releaser's effect list and, worded from the receiving side, to the target's
        // total list; type-specific lines follow after it.
        string kReleaseString = "　　" + kTargetStr + kRecordSkillItem.m_kFullName + "特效" + kObject.kName + "起效," + kObject.kBaseDescription;
        kSourceRecordSkillItem.m_kEffect_RecordList.Add(kReleaseString);
        kRecordSkillItem.m_kTotal_RecordList.Add("　　受到" + kTargetStr + kReleaseName + "添加的特效" + kObject.kName + "起效," + kObject.kBaseDescription);

        // iEffectType is stored as an int in the config and is cast here to pick the case. Types
        // not listed add only the generic lines above.
        switch ((SKILL_EFFECT_TYPE)kObject.iEffectType)
        {
            case SKILL_EFFECT_TYPE.IncreaseHP:
                {
                    // Recovery updates the target's recorded HP and logs the amount in green, on
                    // the target's bear and total lists and on the releaser's effect, recover and
                    // total lists.
                    kRecordSkillItem.m_iRemainHP = kRoleSkillItem.m_iCurrentHP;
                    kReleaseString = string.Format("　　受到{0}{1}发动的回复效果，回复{2}血量({3})", kTargetStr, kReleaseName, FormatString(iRealValue, "00FF00"), kRoleSkillItem.m_iCurrentHP);
                    kRecordSkillItem.m_kBear_RecordList.Add(kReleaseString);
                    kRecordSkillItem.m_kTotal_RecordList.Add(kReleaseString);

                    kReleaseString = string.Format("　　对{0}{1}所在穴位回复{2}血量({3})", kTargetStr, kRecordSkillItem.m_kFullName, FormatString(iRealValue, "00FF00"), kRoleSkillItem.m_iCurrentHP);
                    kSourceRecordSkillItem.m_kEffect_RecordList.Add(kReleaseString);
                    kSourceRecordSkillItem.m_kRecover_RecordList.Add(kReleaseString);
                    kSourceRecordSkillItem.m_kTotal_RecordList.Add(kReleaseString);

                    // The healed amount always goes to the releaser's m_iTotalRecover, even when a
                    // different trigger item receives the side counters below.
                    kSourceRecordSkillItem.m_iTotalRecover += iRealValue;
                    // The Self or Enemy choice depends on whether trigger and target share a role.
                    // For example, a trigger of role 5 healing 40 on its own DanTian skill adds 40
                    // to both m_iSelfEffectRecover and m_iSelfEffectDanTianRecover.
                    if (kTriggerRecordSkillItem.m_iRoleLogicID == kRecordSkillItem.m_iRoleLogicID)
                    {
                        kTriggerRecordSkillItem.m_iSelfEffectRecover += iRealValue;
                        if (kRecordSkillItem.m_kSkillPos == FIGHT_SKILL_POS.DanTian)
                        {
                            kTriggerRecordSkillItem.m_iSelfEffectDanTianRecover += iRealValue;
                        }
                    }
                    else
                    {
                        kTriggerRecordSkillItem.m_iEnemyEffectRecover += iRealValue;
                        if (kRecordSkillItem.m_kSkillPos == FIGHT_SKILL_POS.DanTian)
                        {
                            kTriggerRecordSkillItem.m_iEnemyEffectDanTianRecover += iRealValue;
                        }
                    }

                }
                break;
            case SKILL_EFFECT_TYPE.DecreaseHP:
                // HP loss from an effect updates recorded HP and logs lines but leaves
                // m_iTotalDamage and m_iTotalBear unchanged. It is counted in the trigger's
                // attack-action damage counters, with the same Self/Enemy and DanTian split as
                // recovery.
                kRecordSkillItem.m_iRemainHP = kRoleSkillItem.m_iCurrentHP;
                kRecordSkillItem.m_kTotal_RecordList.Add(string.Format("　　受到{0}{1}发动的扣血效果，扣除{2}血量({3})", kTargetStr, kReleaseName, FormatString(iRealValue), kRoleSkillItem.m_iCurrentHP));
                kSourceRecordSkillItem.m_kEffect_RecordList.Add(string.Format("　　对{0}{1}所在穴位扣除{2}血量({3})", kTargetStr, kRecordSkillItem.m_kFullName, FormatString(iRealValue), kRoleSkillItem.m_iCurrentHP));
                if (kTriggerRecordSkillItem.m_iRoleLogicID == kRecordSkillItem.m_iRoleLogicID)
                {
                    kTriggerRecordSkillItem.m_iSelfAttackActionDamage += iRealValue;
                    if (kRecordSkillItem.m_kSkillPos == FIGHT_SKILL_POS.DanTian)
                    {
                        kTriggerRecordSkillItem.m_iSelfAttackActionDanTianDamage += iRealValue;
                    }
                }
                else
                {
                    kTriggerRecordSkillItem.m_iEnemyAttackActionDamage += iRealValue;
                    if (kRecordSkillItem.m_kSkillPos == FIGHT_SKILL_POS.DanTian)
                    {
                        kTriggerRecordSkillItem.m_iEnemyAttackActionDanTianDamage += iRealValue;
                    }
                }
                break;
            case SKILL_EFFECT_TYPE.Blind:
                // For the interrupt effects iRealValue works as a flag: only 1 records that a cast
                // was interrupted, and any other value adds nothing beyond the generic lines.
                if (iRealValue == 1)
                {
                    kRecordSkillItem.m_kTotal_RecordList.Add("　　所在穴位被动技能施放被" + kTargetStr + kReleaseName + "打断");
                    kSourceRecordSkillItem.m_kEffect_RecordList.Add("　　打断" + kTargetStr + kRecordSkillItem.m_kFullName + "所在穴位被动技能的施放");
                }
                break;
            case SKILL_EFFECT_TYPE.Disarm:
                if (iRealValue == 1)
                {
                    kRecordSkillItem.m_kTotal_RecordList.Add("　　所在穴位追加技能施放被" + kTargetStr + kReleaseName + "打断");
                    kSourceRecordSkillItem.m_kEffect_RecordList.Add("　　打断" + kTargetStr + kRecordSkillItem.m_kFullName + "所在穴位追加技能的施放");
                }
                break;
            // Shackles uses the same follow-up-skill wording as Disarm.
            case SKILL_EFFECT_TYPE.Shackles:
                if (iRealValue == 1)
                {
                    kRecordSkillItem.m_kTotal_RecordList.Add("　　所在穴位追加技能施放被" + kTargetStr + kReleaseName + "打断");
                    kSourceRecordSkillItem.m_kEffect_RecordList.Add("　　打断" + kTargetStr + kRecordSkillItem.m_kFullName + "所在穴位追加技能的施放");
                }
                break;
            case SKILL_EFFECT_TYPE.Silent:
                if (iRealValue == 1)
                {
                    kRecordSkillItem.m_kTotal_RecordList.Add("　　所在穴位主动技能施放被" + kTargetStr + kReleaseName + "打断");
                    kSourceRecordSkillItem.m_kEffect_RecordList.Add("　　打断" + kTargetStr + kRecordSkillItem.m_kFullName + "所在穴位主动技能的施放");
                }
                break;
        }
    }

    // 特效失效
    private void onEventCallback_FightRecord_InVaildSkillEffect(long iReleaseLogicID, long iLogicID, SKILL_RELEASE_TYPE kReleaseType, Config_SkillEffect_Object kObject)
    {
        // Requires the target skill; the releaser is looked up by kReleaseType in the same way as
        // in the other effect handlers.
        FightRecordSkillItem kRecordSkillItem;
        if (!m_kSkillItemDict.TryGetValue(iLogicID, out kRecordSkillItem))
        {
            LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iLogicID));
            return;
        }

        FightRecordBaseItem kSourceRecordSkillItem = null;
        string kTargetStr = "";

        switch (kReleaseType)
        {
            // A fate releaser adds the 失效 line only to the target's total list, and nothing to the
            // fate's own lists.
            case SKILL_RELEASE_TYPE.Fate:
                if (!m_kFateItemDict.ContainsKey(iReleaseLogicID))
                {
                    LoggerLib.Error(string.Format("找不到对应光环战报数据{0}", iReleaseLogicID));
                    return;
                }
                kSourceRecordSkillItem = m_kFateItemDict[iReleaseLogicID];
                kTargetStr = ((kSourceRecordSkillItem.m_iRoleLogicID == kRecordSkillItem.m_iRoleLogicID) ? "我方" : "敌方");
                kRecordSkillItem.m_kTotal_RecordList.Add("　　受到" + kTargetStr + kSourceRecordSkillItem.m_kFullName + "添加的特效" + kObject.kName + "失效");
                break;
            // A skill releaser gets the same 失效 line in both its effect and total lists, and the
            // target gets the mirrored 受到 line.
            default:
                if (!m_kSkillItemDict.ContainsKey(iReleaseLogicID))
                {
                    LoggerLib.Error(string.Format("找不到对应武功战报数据{0}", iReleaseLogicID));
                    return;
                }
                kSourceRecordSkillItem = m_kSkillItemDict[iReleaseLogicID];
                kTargetStr = ((kSourceRecordSkillItem.m_iRoleLogicID == kRecordSkillItem.m_iRoleLogicID) ? "我方" : "敌方");
                kSourceRecordSkillItem.m_kEffect_RecordList.Add("　　对" + kTargetStr + kRecordSkillItem.m_kFullName + "所在穴位添加的特效" + kObject.kName + "失效");
                kSourceRecordSkillItem.m_kTotal_RecordList.Add("　　对" + kTargetStr + kRecordSkillItem.m_kFullName + "所在穴位添加的特效" + kObject.kName + "失效");
                kRecordSkillItem.m_kTotal_RecordList.Add("　　受到" + kTargetStr + kSourceRecordSkillItem.m_kFullName + "添加的特效" + kObject.kName + "失效");
                break;
        }

    }

    // 计算异常状态
    private void onEventCallback_FightRecord_State(SKILL_EFFECT_TYPE kEffectType, long iTargetLogicID)
    {
        // State lines are written only to the target's total list; an unknown target is logged and
        // ignored.
        FightRecordSkillItem kRecordSkillItem = null;
        if (!m_kSkillItemDict.TryGetValue(iTargetLogicID, out kRecordSkillItem))
        {
            LoggerLib.Error(string.Format("找不到指定武功战报{0}", iTargetLogicID));
            return;
        }

        switch (kEffectType)
        {
            // Confusion is accepted but adds no line, and types not listed here are ignored in the
            // same way.
            case SKILL_EFFECT_TYPE.Confusion: break;
            case SKILL_EFFECT_TYPE.Blind:
                kRecordSkillItem.m_kTotal_RecordList.Add("　　受到失明效果，无法发动被动技能");
                break;
            case SKILL_EFFECT_TYPE.Incapacitated:
                kRecordSkillItem.m_kTotal_RecordList.Add("　　受到经脉逆行效果，无法行动");
                break;
            case SKILL_EFFECT_TYPE.Silent:
                kRecordSkillItem.m_kTotal_RecordList.Add("　　受到封穴效果，无法发动主动技能");
                break;
            case SKILL_EFFECT_TYPE.Disarm:
                kRecordSkillItem.m_kTotal_RecordList.Add("　　受到点穴效果，无法发动普通攻击");
                break;
            case SKILL_EFFECT_TYPE.Shackles:
                kRecordSkillItem.m_kTotal_RecordList.Add("　　受到束缚效果，无法发动追击效果");
                break;
            case SKILL_EFFECT_TYPE.ForbidCure:
                kRecordSkillItem.m_kTotal_RecordList.Add("　　受到禁疗效果，无法回复");
                break;
        }
    }

    // 染色 字符串
    private string FormatString(string kStr, string kColor = "FF0000")
    {
        // Wraps text in a Unity rich-text colour tag, red by default. kColor is six hex digits
        // without the leading hash; for example, "abc" gives <color=#FF0000>abc</color>.
        return "<color=#" + kColor + ">" + kStr + "</color>";
    }

    // 染色 数字
    private string FormatString(int kStr, string kColor = "FF0000")
    {
        // Numeric overload used for HP amounts. For example, 40 with "00FF00" gives
        // <color=#00FF00>40</color>, the green used for recovery lines.
        return string.Format("<color=#{0}>{1}</color>", kColor, kStr);
    }

    //计算门派数量
    public Dictionary<int, int> CalRecordSkillFateCount(long kRoleLogiciD, FIGHT_FATE_TYPE kType)
    {
        // kSkillIdList counts each skill config ID once, so two copies of the same skill add 1 to
        // their group, not 2.
        List<int> kSkillIdList = new List<int>();
        Dictionary<int, int> kAllSkillDataDic = new Dictionary<int, int>();
        // Works over all of the role's recorded skills, Bench ones included, whereas the star sum
        // in GetPolyImageParas_Reality skips Bench.
        List<FightRecordSkillItem> kList = GetRoleSkillList(kRoleLogiciD);
        for (int i = 0; i < kList.Count; i++)
        {
            FightRecordSkillItem kSkillRoleSkillItem = kList[i];
            if (kSkillIdList.Contains(kSkillRoleSkillItem.m_iConfigId))
            {
                continue;
            }
            kSkillIdList.Add(kSkillRoleSkillItem.m_iConfigId);
            Config_Skill_Object kSkillData = Config_Skill.Instance.Get(kSkillRoleSkillItem.m_iConfigId);
            // -1 stays when kType is neither SECT nor WAY, or when the config field itself holds
            // -1; either way the skill is not counted.
            int iGroupIdx = -1;
            if (kType == FIGHT_FATE_TYPE.SECT)
            {
                iGroupIdx = kSkillData.iSect;
            }
            else if (kType == FIGHT_FATE_TYPE.WAY)
            {
                iGroupIdx = kSkillData.iWay;
            }
            if (iGroupIdx == -1)
            {
                continue;
            }
            // For example, three distinct skills with iSect 2, 2 and 4 give {2: 2, 4: 1}.
            if (kAllSkillDataDic.ContainsKey(iGroupIdx))
            {
                kAllSkillDataDic[iGroupIdx]++;
            }
            else
            {
                kAllSkillDataDic.Add(iGroupIdx, 1);
            }
        }
        // Keys are sect or way indexes and values are distinct-skill counts; an empty result means
        // no skill could be counted.
        return kAllSkillDataDic;
    }

    /// <summary>
    /// 根据ID获取对应数据
    /// </summary>
    /// <param name="iRoleLogicId"></param>
    /// <returns></returns>
    public FightRecordRoleItem GetFightRecordRoleItem(long iRoleLogicId)
    {
        // Prefers the record made by the action-start handler.
        if (m_kRoleItemDic.ContainsKey(iRoleLogicId))
        {
            return m_kRoleItemDic[iRoleLogicId];
        }
        // Otherwise builds a fresh record from the live fight role. It is not stored in
        // m_kRoleItemDic and InitData is not run on it; null comes back when the fight manager has
        // no such role.
        FightRoleItem kRoleItem = FightManager.Instance.GetFightRoleItem(iRoleLogicId);
        if (kRoleItem == null)
        {
            return null;
        }
        return new FightRecordRoleItem(kRoleItem);
    }

    /// <summary>
    /// 获取指定技能数据
    /// </summary>
    /// <returns></returns>
    public List<FightRecordSkillItem> GetRoleSkillList(long kRoleLogiciD)
    {
        // Filters all recorded skills by owning role in a linear scan. Order follows the
        // dictionary's enumeration, and an unknown role gives an empty list.
        List<FightRecordSkillItem> kList = new List<FightRecordSkillItem>();
        foreach (var item in m_kSkillItemDict)
        {
            if (item.Value.m_iRoleLogicID == kRoleLogiciD)
            {
                kList.Add(item.Value);
            }
        }
        return kList;
    }

    /// <summary>
    /// 获取指定光环数据
    /// </summary>
    /// <returns></returns>
    public List<FightRecordFateItem> GetRoleFateList(long kRoleLogiciD)
    {
        // Same role filter over the fate lookup.
        List<FightRecordFateItem> kList = new List<FightRecordFateItem>();
        foreach (var item in m_kFateItemDict)
        {
            if (item.Value.m_iRoleLogicID == kRoleLogiciD)
            {
                kList.Add(item.Value);
            }
        }
        return kList;
    }

    //计算最后图象数值
    public List<float> GetPolyImageParas_Reality(long kRoleId)
    {
        // Four chart axes, built as raw sums and then normalized; for non-negative sums the
        // results fall between 0.1 and 1.0.
        List<float> kEndPolyParamList = new List<float> { 0.0f, 0f, 0f, 0f };
        List<FightRecordSkillItem> kRecordSkillList = GetRoleSkillList(kRoleId);
        foreach (var item in kRecordSkillList)
        {
            // Bench skills are skipped. Each other skill adds 0.33 per star to axes 1 and 3 only,
            // so a 3-star skill adds 0.99 to each of them.
            if (item.m_kSkillPos == FIGHT_SKILL_POS.Bench)
            {
                continue;
            }
            kEndPolyParamList[0] += 0;
            kEndPolyParamList[1] += item.m_iStarLevel * 0.33f;
            kEndPolyParamList[2] += 0;
            kEndPolyParamList[3] += item.m_iStarLevel * 0.33f;
        }

        //门派
        List<int> listFateid = new List<int>();
        // For each sect, the distinct-skill count selects at most one fate. kRequired is scanned
        // from its last entry down, and the first threshold not above the count picks the fate at
        // the same index in iFates. For example, kRequired {2, 4, 6} with a count of 5 skips 6 and
        // takes iFates[1], while a count under every threshold adds no fate.
        Dictionary<int, int> m_kSectDataDic = CalRecordSkillFateCount(kRoleId, FIGHT_FATE_TYPE.SECT);
        foreach (var item in m_kSectDataDic)
        {
            var temp = Config_Sects.Instance.Get(item.Key);
            var list = temp.kRequired;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i] > item.Value)
                {
                    continue;
                }
                listFateid.Add(temp.iFates[i]);
                break;
            }
        }

        //道
        Dictionary<int, int> m_kWayDataDic = CalRecordSkillFateCount(kRoleId, FIGHT_FATE_TYPE.WAY);
        // Ways choose fates by the same highest-met-threshold rule, and their fates join the sect
        // fates in one list.
        foreach (var item in m_kWayDataDic)
        {
            var temp = Config_Ways.Instance.Get(item.Key);
            var list = temp.kRequired;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i] > item.Value)
                {
                    continue;
                }
                listFateid.Add(temp.iFates[i]);
                break;
            }
        }
        // Each selected fate adds the first four values of its kRecords to the four axes. A fate
        // picked by both a sect and a way is added twice.
        foreach (int fateid in listFateid)
        {
            var list = Config_Fates.Instance.Get(fateid).kRecords;
            kEndPolyParamList[0] += list[0];
            kEndPolyParamList[1] += list[1];
            kEndPolyParamList[2] += list[2];
            kEndPolyParamList[3] += list[3];
        }

        // Divides each raw sum by 10 and caps it at 1.0. For example, a raw sum of 6 becomes 0.6,
        // and 10 or more becomes 1.0.
        kEndPolyParamList[0] = Mathf.Min(kEndPolyParamList[0] / 10.0f, 1.0f);
        kEndPolyParamList[1] = Mathf.Min(kEndPolyParamList[1] / 10.0f, 1.0f);
        kEndPolyParamList[2] = Mathf.Min(kEndPolyParamList[2] / 10.0f, 1.0f);
        kEndPolyParamList[3] = Mathf.Min(kEndPolyParamList[3] / 10.0f, 1.0f);

        // This step equals 0.9x + 0.1. The 0.6 from above becomes 0.64, an empty axis still reads
        // 0.1, and a capped axis reads 1.0.
        kEndPolyParamList[0] = (kEndPolyParamList[0] / 10.0f) * 9 + 0.1f;
        kEndPolyParamList[1] = (kEndPolyParamList[1] / 10.0f) * 9 + 0.1f;
        kEndPolyParamList[2] = (kEndPolyParamList[2] / 10.0f) * 9 + 0.1f;
        kEndPolyParamList[3] = (kEndPolyParamList[3] / 10.0f) * 9 + 0.1f;

        return kEndPolyParamList;
    }

    /// <summary>
    /// 攻击数据
    /// </summary>
    public static string FightRecord_AttackDamage = "FightRecord_AttackDamage";

    /// <summary>
    /// 添加特效数据
    /// </summary>
    public static string FightRecord_EffectDamage = "FightRecord_EffectDamage";

    /// <summary>
    /// 添加特效
    /// </summary>
    public static string FightRecord_AddSkillEffect = "FightRecord_AddSkillEffect";

    /// <summary>
    /// 计算特效
    /// </summary>
    public static string FightRecord_VaildSkillEffect = "FightRecord_VaildSkillEffect";

    /// <summary>
    /// 特效失效
    /// </summary>
    public static string FightRecord_InVaildSkillEffect = "FightRecord_InVaildSkillEffect";
}
