/*
 * Models one equipped martial skill during a fight. It holds the attribute row for its star level,
 * the actions it can release, the effects now applied to it, its hit points and a set of layer
 * counters for control states. SetStarAttribute and ResetAgainstInfo build the starting state from
 * configuration. The combat properties combine configured base, level and stage values with effect
 * totals read from m_kFightEffectInfluenceDict. TickStart releases passive actions, TickAction
 * runs active actions, general hits and pursuit actions, and the TickAction*SkillEffect pair
 * counts down, expires and triggers effects and timed actions. CostHP and its two wrappers lower
 * HP, and outcomes are broadcast through EventLib for the fight record.
 */
using Common;
using Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Extends FightShopSkillItem. It reads that class's m_iLogicID, m_iConfigID, m_iStarLevel,
/// m_kSkillObject and m_kRoleSkillPropItem for identity, configuration, level and stage.
/// </summary>
public class FightRoleSkillItem : FightShopSkillItem
{
    /// <summary>
    /// Attribute row for the current star level, fetched by SetStarAttribute. ResetAgainstInfo and
    /// every stat property dereference it, so it must be set before they run. When the lookup
    /// fails, the action list, effect list and HP are left as they were.
    /// </summary>
    public Config_SkillAttribute_Object m_kSkillAttributeObject;
    /// <summary>
    /// Actions this skill may release. These are the permanent base and stage actions built by
    /// ResetAgainstInfo, plus timed ones added by AdditionSkillAppendEffect. The tick methods count
    /// down and remove the timed ones, and SelectTargetReleaseTypeActionItemList filters the list
    /// by release type.
    /// </summary>
    public List<FightRoleSkillActionItem> m_kSkillActionItemList;
    /// <summary>
    /// Effects now on this skill, kept in the order they were added. The reverse scans in the
    /// taunt, intervene and dodge lookups therefore see the newest effect first. Entries leave when
    /// their duration runs out or when their releaser can no longer be found.
    /// </summary>
    public List<SkillEffectBase> m_kSkillEffectList;
    /// <summary>
    /// Effect totals keyed by effect type times 100 plus a slot from 1 to 4, summed by
    /// GetValueFormSkillEffectType. ResetAgainstInfo replaces it with an empty table.
    /// </summary>
    public Dictionary<int, int> m_kFightEffectInfluenceDict;

    /// <summary>
    /// Builds a fresh item from the same identifiers and prop item, copies only the star level, and
    /// reapplies it. The constructor first builds level 1, so the second SetStarAttribute call
    /// rebuilds at the copied level. Because that call ends in ResetAgainstInfo, the copy starts at
    /// full HP with no effects, no timed actions and zeroed layer counters, whatever state this
    /// item is in.
    /// </summary>
    public FightRoleSkillItem Clone()
    {
        FightRoleSkillItem kItem = new FightRoleSkillItem(m_iLogicID, m_iConfigID, m_kRoleSkillPropItem);
        kItem.m_iStarLevel = this.m_iStarLevel;
        kItem.SetStarAttribute();
        return kItem;
    }

    /// <summary>
    /// ResetAgainstInfo sets both values to the computed maximum. For a non-negative cost, CostHP
    /// keeps the current value from going below zero, and SelectValidTargetItemList treats zero or
    /// less as dead.
    /// </summary>
    public int m_iCurrentHP = 0;
    public int m_iMaxHP = 0;
    /// <summary>
    /// Layer counters for control states. Each Is* property below reports its state as on while the
    /// matching counter is above zero, subject to the immune override.
    /// </summary>
    public int m_iForbidCureLayer = 0;
    public int m_iDisarmLayer = 0;
    public int m_iSilentLayer = 0;
    public int m_iBlindLayer = 0;
    public int m_iShacklesLayer = 0;
    public int m_iConfusionLayer = 0;
    public int m_iIncapacitatedLayer = 0;
    /// <summary>
    /// Above zero, this switches off IsDisarm, IsSilent, IsBlind, IsShackles, IsConfusion and
    /// IsIncapacitated. It also forces IsForbidCure on and makes GetTauntTargetRoleSkillPoint
    /// return null.
    /// </summary>
    public int m_iImmuneLayer = 0;

    /// <summary>
    /// Every new item starts at star level 1. Its attribute row therefore comes from the first
    /// entry of the skill's star attribute list, and HP is filled to the maximum for that row.
    /// </summary>
    public FightRoleSkillItem(long iLogicID, int iConfigID, ST_ROLE_SKILL_ITEM kRoleSkillPropItem)
        : base(iLogicID, iConfigID, kRoleSkillPropItem)
    {
        m_iStarLevel = 1;
        SetStarAttribute();
    }
    public void RaiseUpStarLevel()
    {
        // At SKILL_MAX_STAR the call logs and leaves everything unchanged. Otherwise the level
        // rises by one and the whole fight state is rebuilt, which refills HP and discards current
        // effects and timed actions.
        if (m_iStarLevel >= FightConfig.SKILL_MAX_STAR)
        {
            LoggerLib.Error("超过武功最大星级");
            return;
        }
        ++m_iStarLevel;
        SetStarAttribute();
    }
    private void SetStarAttribute()
    {
        // Star levels count from 1 but index a list counted from 0, so level 3 reads
        // iStarAttribute[2].
        m_kSkillAttributeObject = Config_SkillAttribute.Instance.Get(m_kSkillObject.iStarAttribute[m_iStarLevel - 1]);
        if (m_kSkillAttributeObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_SkillAttribute:Level{0}", m_iStarLevel));
            return;
        }
        ResetAgainstInfo();
    }
    /// <summary>
    /// Rebuilds the fight state from m_kSkillAttributeObject and the prop item's Level and Stage.
    /// It creates a new action list, sets maximum and current HP, and starts an empty effect list
    /// and influence table. Effects or timed actions held before are dropped here, and
    /// InValidEffect is not called for them.
    /// </summary>
    public void ResetAgainstInfo()
    {
        m_kSkillActionItemList = new List<FightRoleSkillActionItem>();
        List<int> kList = null;

        // 基础技能Action
        if (m_kSkillAttributeObject.kActions != null)
        {
            kList = m_kSkillAttributeObject.kActions;
            for (int i = 0; i < kList.Count; ++i)
            {
                Config_SkillAction_Object kObject = Config_SkillAction.Instance.Get(kList[i]);
                if (kObject == null)
                {
                    LoggerLib.Error(string.Format("配置缺失 Config_SkillAction:Level{0}", kList[i]));
                    continue;
                }
                // Base actions get int.MaxValue ticks and invalid time None. The tick methods
                // count down only ActionStart and ActionEnd items, so these stay for the life of
                // the list. Release type None and releaser 0 mark them as the skill's own.
                FightRoleSkillActionItem kItem = new FightRoleSkillActionItem(kObject
                    , int.MaxValue, SKILL_EFFECT_INVALIDE_TIME.None, 0, SKILL_RELEASE_TYPE.None);
                m_kSkillActionItemList.Add(kItem);
            }
        }

        // 阶段技能Action
        if (m_kSkillAttributeObject.kStageActions != null)
        {
            kList = m_kSkillAttributeObject.kStageActions;
            for (int i = 0; i < kList.Count; ++i)
            {
                // Entries below 10 are stage markers, not action ids, and a marker above the prop
                // item's Stage ends the scan, so ids after it never load. For example, with list
                // {1, 1001, 2, 1002, 3, 1003} and Stage 2, actions 1001 and 1002 are added and the
                // loop stops at marker 3. Markers at or below Stage are passed over.
                if (kList[i] < 10)
                {
                    if (kList[i] > m_kRoleSkillPropItem.Stage)
                    {
                        break;
                    }
                }
                else
                {
                    Config_SkillAction_Object kObject = Config_SkillAction.Instance.Get(kList[i]);
                    if (kObject == null)
                    {
                        LoggerLib.Error(string.Format("配置缺失 Config_SkillAction:Level{0}", kList[i]));
                        continue;
                    }
                    FightRoleSkillActionItem kItem = new FightRoleSkillActionItem(kObject
                        , int.MaxValue, SKILL_EFFECT_INVALIDE_TIME.None, 0, SKILL_RELEASE_TYPE.None);
                    m_kSkillActionItemList.Add(kItem);
                }
            }
        }

        // 基础血量+ 等级血量+阶段血量
        m_iMaxHP = m_kSkillAttributeObject.iMaxHP;
        // Maximum HP is base plus per-level and per-stage growth. With iMaxHP 1000, iLevelMaxHP 50
        // at Level 10 and iStageMaxHP 200 at Stage 2, the result is 1000 + 500 + 400 = 1900.
        m_iMaxHP += m_kSkillAttributeObject.iLevelMaxHP * m_kRoleSkillPropItem.Level;
        m_iMaxHP += m_kSkillAttributeObject.iStageMaxHP * m_kRoleSkillPropItem.Stage;

        // Current HP is refilled to the maximum on every rebuild, including a star-level raise.
        m_iCurrentHP = m_iMaxHP;

        m_kSkillEffectList = new List<SkillEffectBase>();
        m_kFightEffectInfluenceDict = new Dictionary<int, int>();
    }
    // 获取武功站位(干涉查询)
    public FightRoleSkillPoint GetInterveneRoleSkillPoint(FightRoleItem kRoleItem)
    {
        // Walks the effects newest first and returns the releaser's point for the first valid
        // Intervene effect whose releaser kRoleItem still has. Walking backwards lets the RemoveAt
        // below run without skipping entries. Returns null when no such effect remains.
        for (int i = m_kSkillEffectList.Count - 1; i >= 0; --i)
        {
            if (m_kSkillEffectList[i] == null)
            {
                continue;
            }

            if (!m_kSkillEffectList[i].m_bValid)
            {
                continue;
            }
            if (m_kSkillEffectList[i].m_kObject.iEffectType != (int)SKILL_EFFECT_TYPE.Intervene)
            {
                continue;
            }
            FightRoleSkillPoint kSkillPoint = kRoleItem.GetSkillPointByLogicID(m_kSkillEffectList[i].m_iReleaseLogicID);
            if (kSkillPoint != null)
            {
                return kSkillPoint;
            }
            // An Intervene effect whose releaser has no point in kRoleItem is pruned here, so this
            // lookup also changes m_kSkillEffectList.
            m_kSkillEffectList.RemoveAt(i);
        }
        return null;
    }
    // 获取武功站位(嘲讽查询)
    public FightRoleSkillPoint GetTauntTargetRoleSkillPoint(FightRoleItem kRoleItem)
    {
        // An immune skill cannot be taunted: this returns null before scanning, and TickAction
        // then keeps its own target. Otherwise the scan works like GetInterveneRoleSkillPoint but
        // for Taunt effects, including the pruning of effects whose releaser is gone.
        if (m_iImmuneLayer>0)
        {
            return null;
        }

        for (int i = m_kSkillEffectList.Count - 1; i >= 0; --i)
        {
            if (m_kSkillEffectList[i] == null)
            {
                continue;
            }
            if (!m_kSkillEffectList[i].m_bValid)
            {
                continue;
            }
            if (m_kSkillEffectList[i].m_kObject.iEffectType != (int)SKILL_EFFECT_TYPE.Taunt)
            {
                continue;
            }
            FightRoleSkillPoint kSkillPoint = kRoleItem.GetSkillPointByLogicID(m_kSkillEffectList[i].m_iReleaseLogicID);
            if (kSkillPoint != null)
            {
                return kSkillPoint;
            }
            m_kSkillEffectList.RemoveAt(i);
        }
        return null;
    }
    // 判断是否被无效
    public bool IsForbidCure
    {
        get
        {
            // Unlike the other state flags, immunity turns this one on. An immune skill reports
            // IsForbidCure true even with no ForbidCure layers.
            if (m_iImmuneLayer > 0)
            {
                return true;
            }
            if (m_iForbidCureLayer > 0)
            {
                return true;
            }
            return false;
        }
    }
    /// <summary>
    /// This flag and the five after it share one rule: immunity wins and gives false, otherwise the
    /// flag is on while its layer counter is above zero. For example, a skill with 2 silent layers
    /// and 1 immune layer is not silent.
    /// </summary>
    public bool IsDisarm
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return false;
            }
            if (m_iDisarmLayer > 0)
            {
                return true;
            }
            return false;
        }
    }
    public bool IsSilent
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return false;
            }
            if (m_iSilentLayer > 0)
            {
                return true;
            }
            return false;
        }
    }
    public bool IsBlind
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return false;
            }
            if (m_iBlindLayer > 0)
            {
                return true;
            }
            return false;
        }
    }
    public bool IsShackles
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return false;
            }
            if (m_iShacklesLayer > 0)
            {
                return true;
            }
            return false;
        }
    }
    public bool IsConfusion
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return false;
            }
            if (m_iConfusionLayer > 0)
            {
                return true;
            }
            return false;
        }
    }
    public bool IsIncapacitated
    {
        get
        {
            if (m_iImmuneLayer > 0)
            {
                return false;
            }
            if (m_iIncapacitatedLayer > 0)
            {
                return true;
            }
            return false;
        }
    }
    // 汇总该效果类型的影响值 键 = 类型*100 + (1~4)
    private int GetValueFormSkillEffectType(SKILL_EFFECT_TYPE kEffectType)
    {
        int iValue = 0;
        int iTryValue = 0;
        // Sums up to four slots for one effect type. Absent keys add nothing, so an empty table
        // yields 0. For a type whose int value is 12, keys 1201 to 1204 are read, and stored
        // values 300 under 1201 and -50 under 1203 give 250. The order of the reads does not
        // change the sum.
        if (m_kFightEffectInfluenceDict.TryGetValue((int)(kEffectType) * 100 + 2, out iTryValue))
        {
            iValue += iTryValue;
        }
        if (m_kFightEffectInfluenceDict.TryGetValue((int)(kEffectType) * 100 + 1, out iTryValue))
        {
            iValue += iTryValue;
        }
        if (m_kFightEffectInfluenceDict.TryGetValue((int)(kEffectType) * 100 + 3, out iTryValue))
        {
            iValue += iTryValue;
        }
        if (m_kFightEffectInfluenceDict.TryGetValue((int)(kEffectType) * 100 + 4, out iTryValue))
        {
            iValue += iTryValue;
        }
        return iValue;
    }
    //  外功攻击
    public double ExternalAttack
    {
        get
        {
            double value = (double)m_kSkillAttributeObject.iExternalAttack;
            // 等级加成
            value += m_kSkillAttributeObject.iLevelExternalAttack * m_kRoleSkillPropItem.Level;
            // 阶段加成
            value += m_kSkillAttributeObject.iStageExternalAttack * m_kRoleSkillPropItem.Stage;
            // Effect加成
            int iPPM = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseExternalAttackPPM)
                - this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseExternalAttackPPM));
            int iValue = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseExternalAttackAbsolute)
                - this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseExternalAttackAbsolute));

            // The percentage part is in parts per ten thousand and is applied before the flat
            // part, which is scaled by 0.01. Example: base 100, iLevelExternalAttack 5 at Level 10
            // and iStageExternalAttack 20 at Stage 2 give 190. A net PPM of 1500 makes that 190 ×
            // 11500 × 0.0001 = 218.5, and a net absolute of 300 adds about 3, for about 221.5.
            value = value * (double)(iPPM + 10000) * 0.0001d;
            value += (double)iValue * 0.01f;
            // A net decrease PPM below -10000, or a large negative flat total, can push the value
            // below zero, so it is clamped at 0. The internal attack and both defense values below
            // follow this same formula with their own config fields and effect types.
            value = System.Math.Max(0, value);
            return value;
        }
    }
    //  内功攻击
    public double InternalAttack
    {
        get
        {
            double value = (double)m_kSkillAttributeObject.iInternalAttack;
            // 等级加成
            value += m_kSkillAttributeObject.iLevelInternalAttack * m_kRoleSkillPropItem.Level;
            // 阶段加成
            value += m_kSkillAttributeObject.iStageInternalAttack * m_kRoleSkillPropItem.Stage;
            // Effect加成
            int iPPM = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseInternalAttackPPM)
                - this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseInternalAttackPPM));
            int iValue = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseInternalAttackAbsolute)
                - this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseInternalAttackAbsolute));

            value = value * (double)(iPPM + 10000) * 0.0001d;
            value += (double)iValue * 0.01f;
            value = System.Math.Max(0, value);
            return value;
        }
    }
    //  外功防御
    public double ExternalDefense
    {
        get
        {
            double value = (double)m_kSkillAttributeObject.iExternalDefense;
            // 等级加成
            value += m_kSkillAttributeObject.iLevelExternalDefense * m_kRoleSkillPropItem.Level;
            // 阶段加成
            value += m_kSkillAttributeObject.iStageExternalDefense * m_kRoleSkillPropItem.Stage;
            // Effect加成
            int iPPM = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseExternalDefensePPM)
                - this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseExternalDefensePPM));
            int iValue = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseExternalDefenseAbsolute)
                - this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseExternalDefenseAbsolute));

            value = value * (double)(iPPM + 10000) * 0.0001d;
            value += (double)iValue * 0.01f;
            value = System.Math.Max(0, value);
            return value;
        }
    }
    //  内功防御
    public double InternalDefense
    {
        get
        {
            double value = (double)m_kSkillAttributeObject.iInternalDefense;
            // 等级加成
            value += m_kSkillAttributeObject.iLevelInternalDefense * m_kRoleSkillPropItem.Level;
            // 阶段加成
            value += m_kSkillAttributeObject.iStageInternalDefense * m_kRoleSkillPropItem.Stage;
            // Effect加成
            int iPPM = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseInternalDefensePPM)
                - this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseInternalDefensePPM));
            int iValue = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseInternalDefenseAbsolute)
                - this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseInternalDefenseAbsolute));

            value = value * (double)(iPPM + 10000) * 0.0001d;
            value += (double)iValue * 0.01f;
            value = System.Math.Max(0, value);
            return value;
        }
    }
    //  释放速读
    public int ReleaseSpeed
    {
        get
        {
            // Speed adds base, level and stage growth, then the net IncreaseSpeed minus
            // DecreaseSpeed total, all as integers. Unlike attack and defense it has no percentage
            // part and no clamp, so it can go negative.
            int value = m_kSkillAttributeObject.iReleaseSpeed;
            // 等级加成
            value += m_kSkillAttributeObject.iLevelReleaseSpeed * m_kRoleSkillPropItem.Level;
            // 阶段加成
            value += m_kSkillAttributeObject.iStageReleaseSpeed * m_kRoleSkillPropItem.Stage;
            // Effect加成
            value += (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseSpeed));
            value -= (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseSpeed));
            return value;
        }
    }
    // 效果持续时间
    public int SkillEffectDuringTick
    {
        // Only the IncreaseSkillEffectDuringTick total, with no base value. AdditionSkillEffect
        // passes the receiving skill's value of this property to every effect it creates.
        get
        {
            // Effect加成
            int value = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseSkillEffectDuringTick));
            return value;
        }
    }

    // 被造成普通伤害比例
    public int GeneralDamagePPM
    {
        // Each damage PPM property from here on is an increase total minus a decrease total for
        // its own pair of effect types. There is no base value and no clamp, so a stronger
        // decrease yields a negative result.
        get
        {
            // Effect加成
            int value = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseGeneralDamagePPM));
            value -= (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseGeneralDamagePPM));
            return value;
        }
    }
    // 被武功造成伤害比例
    public int GeneralDamageReductionPPM
    {
        get
        {
            // Effect加成
            int value = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseGeneralDamageReductionPPM));
            value -= (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseGeneralDamageReductionPPM));
            return value;
        }
    }
    // 被技能造成伤害比例
    public int SkillDamagePPM
    {
        get
        {
            // Effect加成
            int value = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseSkillDamagePPM));
            value -= (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseSkillDamagePPM));
            return value;
        }
    }
    // 武功造成伤害比例
    public int SkillDamageReductionPPM
    {
        get
        {
            // Effect加成
            int value = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseSkillDamageReductionPPM));
            value -= (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseSkillDamageReductionPPM));
            return value;
        }
    }
    // 被外功造成伤害比例
    public int ExternalDamagePPM
    {
        get
        {
            // Effect加成
            int value = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseExternalDamagePPM));
            value -= (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseExternalDamagePPM));
            return value;
        }
    }
    // 外功造成伤害比例
    public int ExternalDamageReductionPPM
    {
        get
        {
            // Effect加成
            int value = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseExternalDamageReductionPPM));
            value -= (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseExternalDamageReductionPPM));
            return value;
        }
    }
    // 被内功造成伤害比例
    public int InternalDamagePPM
    {
        get
        {
            // Effect加成
            int value = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseInternalDamagePPM));
            value -= (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseInternalDamagePPM));
            return value;
        }
    }
    // 内功造成伤害比例
    public int InternalDamageReductionPPM
    {
        get
        {
            // Effect加成
            int value = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseInternalDamageReductionPPM));
            value -= (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.DecreaseInternalDamageReductionPPM));
            return value;
        }
    }
    // 技能释放概率比例
    public int SkillReleasePropPPM
    {
        get
        {
            // Effect加成
            int value = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.IncreaseSkillReleaseProp));
            // SelectTargetReleaseTypeActionItemList subtracts this from its 0–9999 roll, so a
            // positive total raises the release chance of every action.
            return value;
        }
    }
    // 反射外功
    public double ExternalAttackStrikeBack
    {
        get
        {
            // Example: a StrikeBackPPM total of 2000 with ExternalAttack 221.5 gives 2000 × 221.5
            // × 0.0001 = 44.3. A zero or negative total returns 0 without evaluating
            // ExternalAttack.
            int iPPM = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.StrikeBackPPM));
            if (iPPM <= 0)
            {
                return 0;
            }
            return iPPM * ExternalAttack * 0.0001d;
        }
    }
    // 反射内功
    public double InternalAttackStrikeBack
    {
        get
        {
            // Uses the same StrikeBackPPM total as ExternalAttackStrikeBack, so one effect value
            // scales both external and internal reflection.
            int iPPM = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.StrikeBackPPM));
            if (iPPM <= 0)
            {
                return 0;
            }
            return iPPM * InternalAttack * 0.0001d;
        }
    }
    // 受到伤害弹射后受到伤害加深比例
    public int InjuryBackPPM
    {
        // Plain total of InjuryBackPPM effects, with no decrease counterpart.
        get
        {
            // Effect加成
            int value = (int)(this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.InjuryBackPPM));
            return value;
        }
    }
    // 闪避概率
    public bool GetIsDodge(System.Random kRandom)
    {
        // One roll per call, shared by every dodge effect. The call succeeds when any valid
        // DodgePPM effect with charges left has RealEffectValue above the roll, and the charge is
        // taken from the newest such effect.
        int iRandom = kRandom.Next(0, 10000);
        for (int i = m_kSkillEffectList.Count - 1; i >= 0; --i)
        {
            var kEffect = m_kSkillEffectList[i];
            if (kEffect == null)
            {
                continue;
            }
            if (!kEffect.m_bValid)
            {
                continue;
            }
            if (kEffect.m_kObject.iEffectType != (int)SKILL_EFFECT_TYPE.DodgePPM)
            {
                continue;
            }
            // An effect typed DodgePPM that is not a SkillEffectDodge is skipped.
            // AdditionSkillEffect creates a SkillEffectDodge for this type.
            var kDodgeEffect = kEffect as SkillEffectDodge;
            if (kDodgeEffect == null)
            {
                continue;
            }
            if (kDodgeEffect.m_iDodgeTimes <= 0)
            {
                continue;
            }
            // Example: RealEffectValue 3000 dodges on rolls 0 to 2999, a 30% chance. A value of
            // 10000 or more passes on every roll while charges remain.
            if (kDodgeEffect.RealEffectValue <= iRandom)
            {
                continue;
            }
            // Each successful dodge spends exactly one charge, so an effect with m_iDodgeTimes 2
            // can absorb at most two hits.
            --kDodgeEffect.m_iDodgeTimes;
            return true;
        }
        return false;
    }
    // Effect造成伤害扣除HP
    public void SkillEffectCostHP(int iCostHP, FIGHT_ATTACK_DAMAGE_TYPE kDamageType, FightRoleSkillItem kAttackRoleSkillItem)
    {
        // Lowers HP and records effect damage using the clamped amount CostHP returns. No effect
        // is triggered here, unlike in SkillActionCostHP.
        int iRealCostHP = CostHP(iCostHP);
        EventLib.Broadcast(FightEvent.FightRecord_EffectDamage
                , kDamageType, kAttackRoleSkillItem, this, iRealCostHP);
    }
    // Action造成伤害扣除HP
    // 主要验证与武功效果 例如反弹 因为武功效果里缩小了对Action造成的伤害的影响 产生无限递归 
    public void SkillActionCostHP(int iCostHP, FIGHT_ATTACK_DAMAGE_TYPE kDamageType, FightRoleSkillItem kAttackRoleSkillItem
        , int iCurrentTick, System.Random kRandom)
    {
        // The broadcast reports the clamped amount. A hit of 500 on a skill with 120 HP records
        // 120, and a hit on a skill at 0 HP records 0.
        int iRealCostHP = CostHP(iCostHP);
        EventLib.Broadcast(FightEvent.FightRecord_AttackDamage
                , kDamageType, kAttackRoleSkillItem, this, iRealCostHP);
        
        // 武功效果拉下来验证
        SkillEffectBase kEffect;
        // After the HP change, effects whose valid time is tied to incoming external or internal
        // damage fire, in the order they were added, with the attacker's logic id as releaser. An
        // external hit fires only ExternalAttack-timed effects and an internal hit only
        // InternalAttack-timed ones; other valid times are ignored. kAttackRoleSkillItem is
        // dereferenced only when a matching effect fires.
        for (int i = 0; i < m_kSkillEffectList.Count; ++i)
        {
            kEffect = m_kSkillEffectList[i];
            switch ((SKILL_EFFECT_VALIDE_TIME)kEffect.m_kObject.kValidTime)
            {
                case SKILL_EFFECT_VALIDE_TIME.ExternalAttack:
                    {
                        if(kDamageType != FIGHT_ATTACK_DAMAGE_TYPE.GeneralExternalDamage 
                            && kDamageType != FIGHT_ATTACK_DAMAGE_TYPE.SkillExternalDamage)
                        {
                            break;
                        }
                        kEffect.ValidEffect(this, kAttackRoleSkillItem.m_iLogicID, iCurrentTick, kRandom);
                    }
                    break;
                case SKILL_EFFECT_VALIDE_TIME.InternalAttack:
                    {
                        if (kDamageType != FIGHT_ATTACK_DAMAGE_TYPE.GeneralInternalDamage
                            && kDamageType != FIGHT_ATTACK_DAMAGE_TYPE.SkillInternalDamage)
                        {
                            break;
                        }
                        kEffect.ValidEffect(this, kAttackRoleSkillItem.m_iLogicID, iCurrentTick, kRandom);
                    }
                    break;
            }
        }
    }
    // 直接扣除HP
    public int CostHP(int iCostHP)
    {
        // Returns the HP actually removed. A skill already at 0 takes nothing, and a cost above
        // the current HP is cut to it, so HP 50 and cost 80 remove 50 and leave 0.
        if(m_iCurrentHP == 0)
        {
            return 0;
        }
        if(iCostHP > m_iCurrentHP)
        {
            iCostHP = m_iCurrentHP;
        }
        m_iCurrentHP -= iCostHP;

        return iCostHP;
    }
    //  技能Action刚开始Tick释放前的处理
    public void TickActionStartSkillEffect(int iCurrentTick, System.Random kRandom)
    {
        // Effect 减持续 原来的效果时间
        SkillEffectBase kEffectBase;
        FightRoleSkillActionItem kActionItem;
        // Three passes in a fixed order: expire ActionStart effects, fire effects with valid time
        // 2, then count down ActionStart actions. Because expiry comes first, an effect whose last
        // tick runs out now is removed before the firing pass could reach it.
        for (int i = m_kSkillEffectList.Count - 1; i >= 0; --i)
        {
            kEffectBase = m_kSkillEffectList[i];
            if (kEffectBase.m_kObject.kInvalidTime == (int)SKILL_EFFECT_INVALIDE_TIME.ActionStart)
            {
                // Each call removes one tick. An effect with m_iDuringTick 3 survives two calls
                // and is removed on the third, with its record broadcast and InValidEffect run
                // before RemoveAt.
                kEffectBase.m_iDuringTick -= 1;
                if (kEffectBase.m_iDuringTick <= 0)
                {
                    EventLib.Broadcast(FightEvent.FightRecord_InVaildSkillEffect, kEffectBase.m_iReleaseLogicID, m_iLogicID
                            , kEffectBase.m_kReleaseType, kEffectBase.m_kObject);
                    kEffectBase.InValidEffect(this);
                    m_kSkillEffectList.RemoveAt(i);
                }
            }
        }
        // Valide 生效 时间为1的自动普通生效 类型为2的生效时间为本回合开始后马上生效 类型为3 本回合技能Action开始后生效
        for (int i = 0; i < m_kSkillEffectList.Count; ++i)
        {
            // The loop checks Count on every step, so any effect a ValidEffect call appends during
            // this loop is also visited in the same pass.
            kEffectBase = m_kSkillEffectList[i];
            if(kEffectBase.m_kObject.kValidTime == 2)
            {
                kEffectBase.ValidEffect(this, 0, iCurrentTick, kRandom);
            }
        }

        // 目前只有技能Action处理
        for (int i = m_kSkillActionItemList.Count - 1; i >= 0; --i)
        {
            // Timed actions from AdditionSkillAppendEffect are the only ones that can carry
            // ActionStart. Base actions use None and are never removed here.
            kActionItem = m_kSkillActionItemList[i];
            if (kActionItem.m_kInvalideTime == SKILL_EFFECT_INVALIDE_TIME.ActionStart)
            {
                kActionItem.m_iDuringTick -= 1;
                if (kActionItem.m_iDuringTick <= 0)
                {
                    m_kSkillActionItemList.RemoveAt(i);
                }
            }
        }
    }
    //  技能Action刚开始Tick释放后的处理
    public void TickActionEndSkillEffect(int iCurrentTick, System.Random kRandom)
    {
        // Effect 减持续 原来的效果时间
        SkillEffectBase kEffectBase;
        // Mirrors TickActionStartSkillEffect for invalid time ActionEnd and valid time 3, with the
        // same expire, fire, count-down order.
        FightRoleSkillActionItem kActionItem;
        for (int i = m_kSkillEffectList.Count - 1; i >= 0; --i)
        {
            kEffectBase = m_kSkillEffectList[i];
            if (kEffectBase.m_kObject.kInvalidTime == (int)SKILL_EFFECT_INVALIDE_TIME.ActionEnd)
            {
                kEffectBase.m_iDuringTick -= 1;
                if (kEffectBase.m_iDuringTick <= 0)
                {
                    EventLib.Broadcast(FightEvent.FightRecord_InVaildSkillEffect, kEffectBase.m_iReleaseLogicID, m_iLogicID
                            , kEffectBase.m_kReleaseType, kEffectBase.m_kObject);
                    kEffectBase.InValidEffect(this);
                    m_kSkillEffectList.RemoveAt(i);
                }
            }
        }
        // Valide 生效 时间为1的自动普通生效 类型为2的生效时间为本回合开始后马上生效 类型为3 本回合技能Action开始后生效
        for (int i = 0; i < m_kSkillEffectList.Count; ++i)
        {
            kEffectBase = m_kSkillEffectList[i];
            if (kEffectBase.m_kObject.kValidTime == 3)
            {
                kEffectBase.ValidEffect(this, 0, iCurrentTick, kRandom);
            }
        }

        // 目前只有技能Action处理
        for (int i = m_kSkillActionItemList.Count - 1; i >= 0; --i)
        {
            kActionItem = m_kSkillActionItemList[i];
            if (kActionItem.m_kInvalideTime == SKILL_EFFECT_INVALIDE_TIME.ActionEnd)
            {
                kActionItem.m_iDuringTick -= 1;
                if (kActionItem.m_iDuringTick <= 0)
                {
                    m_kSkillActionItemList.RemoveAt(i);
                }
            }
        }
    }
    // 回合开始 某些技能是有回合开始效果的
    public void TickStart(FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem
            , FightRoleSkillPoint kAcitonRoleSkillPoint
            , System.Random kRandom, int iTick)
    {
        // 致盲调转处理
        if (this.IsBlind)
        {
            // A blind skill skips every passive action this tick and records the blind state
            // instead. TickAction does not check this flag.
            EventLib.Broadcast(FightEvent.FightRecord_State, SKILL_EFFECT_TYPE.Blind, this.m_iLogicID);
            return;
        }
#region 真实处理
        List<Config_SkillAction_Object> kActionObjectList;
        // This call also advances chant countdowns and rolls release chances for passive actions.
        // Returning early under blindness therefore also pauses passive chants.
        SelectTargetReleaseTypeActionItemList(SKILL_RELEASE_TYPE.Passive, kRandom, iTick, out kActionObjectList);

        if (kActionObjectList.Count <= 0)
        {
            return;
        }
        for (int i = 0; i < kActionObjectList.Count; ++i)
        {
            Config_SkillAction_Object kObject = kActionObjectList[i];
            SKILL_TARGET_TYPE kTargetType = (SKILL_TARGET_TYPE)kObject.iTargetType;
            SKILL_ATTACK_TYPE kAttackType = (SKILL_ATTACK_TYPE)kObject.iAttackType;
            // SelectTargetActionTypeRoleSkillItemList has no case for InheritSkillTaget and would
            // return an empty target list, so such actions are logged and skipped.
            if (kTargetType == SKILL_TARGET_TYPE.InheritSkillTaget)
            {
                LoggerLib.Error(string.Format("配置错误 被动技能技能目标类型不可配置为{0}", SKILL_TARGET_TYPE.InheritSkillTaget));
                continue;
            }

            // The camp field picks the side: SKILL_TARGET_CAMP.Attack selects kAttackRoleItem, and
            // any other value selects kDefenseRoleItem. The same role item goes to target
            // selection and to SkillAttackSelectedSkillList, where it serves the intervene
            // lookups.
            List<FightRoleSkillItem> kRoleSkillTargetList;
            // 选择一个或以上目标 并添加至列表中
            SelectTargetActionTypeRoleSkillItemList(kTargetType, kObject.iTargetMaxCount, kAcitonRoleSkillPoint
                    , kObject.iTargetCamp == (int)SKILL_TARGET_CAMP.Attack ? kAttackRoleItem : kDefenseRoleItem
                    , kRandom, out kRoleSkillTargetList);

            // 对目标进行攻击
            var isEffect = SkillAttackSelectedSkillList(kObject.iTargetCamp == (int)SKILL_TARGET_CAMP.Attack ? kAttackRoleItem : kDefenseRoleItem
                    , kObject, kRoleSkillTargetList, iTick, kRandom);

            // 对目标附加效果
            isEffect |= FightHelper.AppendEffectSelectedSkillList(kAttackRoleItem, kDefenseRoleItem
                    , kAcitonRoleSkillPoint, kAcitonRoleSkillPoint
                    , kRoleSkillTargetList, kObject.kAppendEffect, SKILL_RELEASE_TYPE.Passive, iTick, kRandom, this.m_iLogicID);

            // 对目标增加出招效果
            isEffect |= FightHelper.AppendSkillActionSelectedSkillList(kAttackRoleItem, kDefenseRoleItem
                    , kAcitonRoleSkillPoint, kAcitonRoleSkillPoint
                    , kRoleSkillTargetList, kObject.kAppendSkillAction, SKILL_RELEASE_TYPE.Passive, iTick, kRandom, this.m_iLogicID);

            // 补丁 如果没有任何可生效的东西 则缺失任何技能在战报上 技能ID不全
            if (!isEffect)
            {
                // The record puts -1 in the slot where SelectTargetReleaseTypeActionItemList puts
                // prepare ticks. Its attack and effect flags come from the config fields, not from
                // what actually happened.
                bool bIsAttack = kObject.iSkillExternalDamageRate != 0 || kObject.iSkillInternalDamageRate != 0;
                bool bIsEffect = kObject.kAppendEffect != null;
                EventLib.Broadcast(FightEvent.FightRecord_LauchSkill, SKILL_RELEASE_TYPE.Passive, this.m_iLogicID, -1, this.m_iLogicID, SKILL_RELEASE_TYPE.None, bIsAttack, bIsEffect);
            }
        }
#endregion
    }
    // 回合正常行动
    public void TickAction(FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem
            , FightRoleSkillPoint kAcitonRoleSkillPoint
            , System.Random kRandom, int iTick)
    {
        // Incapacitation cancels the whole turn: no active actions, no general hits and no
        // pursuit, only the state record.
        if (this.IsIncapacitated)
        {
            EventLib.Broadcast(FightEvent.FightRecord_State, SKILL_EFFECT_TYPE.Incapacitated, this.m_iLogicID);
            return;
        }
        //  释放武功招数
        {
            // Silence blocks only active actions; the general hits and pursuit below still run.
            if (this.IsSilent)
            {
                EventLib.Broadcast(FightEvent.FightRecord_State, SKILL_EFFECT_TYPE.Silent, this.m_iLogicID);
            }
            else
            {
#region 真实处理
                List<Config_SkillAction_Object> kActionObjectList;
                // Same per-action flow as the passive loop in TickStart, with Active as the
                // release type. There is no early return when nothing is selected, so the general
                // hits still follow.
                SelectTargetReleaseTypeActionItemList(SKILL_RELEASE_TYPE.Active, kRandom, iTick, out kActionObjectList);

                if (kActionObjectList.Count > 0)
                {
                    for (int i = 0; i < kActionObjectList.Count; ++i)
                    {
                        Config_SkillAction_Object kObject = kActionObjectList[i];
                        SKILL_TARGET_TYPE kTargetType = (SKILL_TARGET_TYPE)kObject.iTargetType;
                        if (kTargetType == SKILL_TARGET_TYPE.InheritSkillTaget)
                        {
                            LoggerLib.Error(string.Format("配置错误 主动技能技能目标类型不可配置为{0}", SKILL_TARGET_TYPE.InheritSkillTaget));
                            continue;
                        }

                        // SkillAttackSelectedSkillList filters this list in place, removing dead
                        // targets and swapping in interveners. The two append calls below
                        // therefore work on the filtered list.
                        List<FightRoleSkillItem> kRoleSkillTargetList;
                        // 选择一个或以上目标 
                        SelectTargetActionTypeRoleSkillItemList(kTargetType, kObject.iTargetMaxCount, kAcitonRoleSkillPoint
                                , kObject.iTargetCamp == (int)SKILL_TARGET_CAMP.Attack ? kAttackRoleItem : kDefenseRoleItem
                                , kRandom, out kRoleSkillTargetList);

                        // 对目标进行攻击
                        var isEffect = SkillAttackSelectedSkillList(kObject.iTargetCamp == (int)SKILL_TARGET_CAMP.Attack ? kAttackRoleItem : kDefenseRoleItem
                                , kObject, kRoleSkillTargetList, iTick, kRandom);

                        // 对目标附加效果
                        isEffect |= FightHelper.AppendEffectSelectedSkillList(kAttackRoleItem, kDefenseRoleItem
                                , kAcitonRoleSkillPoint, kAcitonRoleSkillPoint
                                , kRoleSkillTargetList, kObject.kAppendEffect, SKILL_RELEASE_TYPE.Active, iTick, kRandom, this.m_iLogicID);

                        // 对目标增加出招效果
                        isEffect |= FightHelper.AppendSkillActionSelectedSkillList(kAttackRoleItem, kDefenseRoleItem
                                , kAcitonRoleSkillPoint, kAcitonRoleSkillPoint
                                , kRoleSkillTargetList, kObject.kAppendSkillAction, SKILL_RELEASE_TYPE.Active, iTick, kRandom, this.m_iLogicID);

                        // 补丁 如果没有任何可生效的东西 则缺失任何技能在战报上 技能ID不全
                        if (!isEffect)
                        {
                            bool bIsAttack = kObject.iSkillExternalDamageRate != 0 || kObject.iSkillInternalDamageRate != 0;
                            bool bIsEffect = kObject.kAppendEffect != null;
                            EventLib.Broadcast(FightEvent.FightRecord_LauchSkill, SKILL_RELEASE_TYPE.Active, this.m_iLogicID, -1, this.m_iLogicID, SKILL_RELEASE_TYPE.None, bIsAttack, bIsEffect);
                        }
                    }
                }
#endregion
            }
        }

        // 释放天赋技能
        {
            // Disarm blocks the general hits and, because pursuit sits inside the same block,
            // pursuit actions too.
            if (this.IsDisarm)
            {
                EventLib.Broadcast(FightEvent.FightRecord_State, SKILL_EFFECT_TYPE.Disarm, this.m_iLogicID);
            }
            else
            {
                // The default target is whatever surviving point the defending role returns for
                // this random source.
                FightRoleSkillPoint kSkillPoint = kDefenseRoleItem.GetSurvivalSkillPoint(kRandom);

                // 混乱调转目标
                if (this.IsConfusion)
                {
                    // Confusion moves the target to the attacker's own side on rolls 51 to 99, 49
                    // of the 100 values; otherwise the defender's pick stands.
                    int iRandom = kRandom.Next(0, 100);
                    if (iRandom > 50)
                    {
                        kSkillPoint = kAttackRoleItem.GetSurvivalSkillPoint(kRandom);
                    }
                }
                // No surviving point on the chosen side ends the turn here, so neither general
                // hits nor pursuit happen.
                if (kSkillPoint == null)
                {
                    return;
                }

                // GeneralMultiple adds extra passes: a total of 2 gives 3 passes, each with its
                // own redirects, dodge rolls, hits and pursuit selection. A total of -1 or less
                // gives no passes.
                int iMultiple = this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.GeneralMultiple) + 1;
                while (iMultiple > 0)
                {
#region 真实处理
                    // 嘲讽调转目标
                    FightRoleSkillPoint kTauntSkillPoint = kSkillPoint.m_kSkillItem.GetTauntTargetRoleSkillPoint(kDefenseRoleItem);
                    // Taunt is looked up on the chosen target's skill against the defending role,
                    // even when confusion picked the attacker's side. With no taunt, the original
                    // point is kept.
                    if (kTauntSkillPoint == null)
                    {
                        kTauntSkillPoint = kSkillPoint;
                    }
                    // 干涉调转目标
                    FightRoleSkillItem kTargetSkillItem = this.SelectValidTargetItemList(kDefenseRoleItem, kTauntSkillPoint.m_kSkillItem, kRandom, SKILL_ATTACK_TYPE.All);
                    // With SKILL_ATTACK_TYPE.All, the single-item helper returns the intervener's
                    // skill or the target itself, and null when the target is dead. On null the
                    // untaunted original skill is used.
                    if (kTargetSkillItem == null)
                    {
                        kTargetSkillItem = kSkillPoint.m_kSkillItem;
                    }

                    // The dodge checks below read the effects of kSkillPoint's skill, the original
                    // pick, while damage goes to kTargetSkillItem.
                    --iMultiple;

                    // 闪避了 天赋技能不发了
                    if (!kSkillPoint.m_kSkillItem.GetIsDodge(kRandom))
                    {
                        // 普通外功伤害 没有增幅
                        FightHelper.ExecuteGeneralExternalAttack(this, kTargetSkillItem, iTick, kRandom
                                , 1f);

                        // 普通内功伤害 没有增幅
                        FightHelper.ExecuteGeneralInternalAttack(this, kTargetSkillItem, iTick, kRandom
                                , 1f);

                        // 追击增幅
                        float fPursueHitPPM = this.GetValueFormSkillEffectType(SKILL_EFFECT_TYPE.PursueHitPPM);
                        // PursueHitPPM is in parts per ten thousand: 5000 gives a rate of 1.5 for
                        // both follow-up hits. Those hits need their own dodge roll to pass.
                        if (fPursueHitPPM > 0)
                        {
                            // 追击增加万分比
                            float fIncreaseRate = fPursueHitPPM / 10000f + 1;
                            // 闪避了 追击不发了
                            if (!kSkillPoint.m_kSkillItem.GetIsDodge(kRandom))
                            {
                                // 普通外功伤害 有增幅
                                FightHelper.ExecuteGeneralExternalAttack(this, kTargetSkillItem, iTick, kRandom
                                        , fIncreaseRate);

                                // 普通内功伤害 有增幅
                                FightHelper.ExecuteGeneralInternalAttack(this, kTargetSkillItem, iTick, kRandom
                                        , fIncreaseRate);
                            }
                        }
                    }
#endregion
                    // 天赋技能不释放效果

                    if (this.IsShackles)
                    {
                        // Shackles block only the pursuit actions; the general hits of this pass
                        // have already been dealt.
                        EventLib.Broadcast(FightEvent.FightRecord_State, SKILL_EFFECT_TYPE.Shackles, this.m_iLogicID);
                    }
                    else
                    {
#region 真实处理
                        // 根据追击回合数决定是否释放追击 增加追击伤害 Effect
                        List<Config_SkillAction_Object> kPursuitActionObjectList;
                        // Selection runs once per pass, so pursuit chant countdowns advance once
                        // for every GeneralMultiple pass and release chances are rolled again each
                        // time.
                        SelectTargetReleaseTypeActionItemList(SKILL_RELEASE_TYPE.Pursuit, kRandom, iTick, out kPursuitActionObjectList);

                        List<FightRoleSkillItem> kRoleSkillTargetList = null;
                        if (kPursuitActionObjectList.Count > 0)
                        {
                            for (int i = 0; i < kPursuitActionObjectList.Count; ++i)
                            {
                                Config_SkillAction_Object kObject = kPursuitActionObjectList[i];
                                SKILL_TARGET_TYPE kTargetType = (SKILL_TARGET_TYPE)kObject.iTargetType;
                                if (kTargetType == SKILL_TARGET_TYPE.InheritSkillTaget)
                                {
                                    LoggerLib.Error(string.Format("配置错误 追击技能技能目标类型不可配置为{0}", kTargetType));
                                    continue;
                                }
                                // For the attacker camp, pursuit targets are picked relative to
                                // the acting point; for the other camp, relative to the
                                // general-hit target point. The effect and action appends likewise
                                // get kSkillPoint as their second point.
                                SelectTargetActionTypeRoleSkillItemList(kTargetType, kObject.iTargetMaxCount
                                         , kObject.iTargetCamp == (int)SKILL_TARGET_CAMP.Attack ? kAcitonRoleSkillPoint : kSkillPoint
                                         , kObject.iTargetCamp == (int)SKILL_TARGET_CAMP.Attack ? kAttackRoleItem : kDefenseRoleItem
                                         , kRandom, out kRoleSkillTargetList);

                                // 对目标进行攻击
                                var isEffect = SkillAttackSelectedSkillList(kObject.iTargetCamp == (int)SKILL_TARGET_CAMP.Attack ? kAttackRoleItem : kDefenseRoleItem
                                  , kObject, kRoleSkillTargetList, iTick, kRandom);
                                // 对目标附加效果
                                isEffect |= FightHelper.AppendEffectSelectedSkillList(kAttackRoleItem, kDefenseRoleItem
                                        , kAcitonRoleSkillPoint, kSkillPoint
                                        , kRoleSkillTargetList, kObject.kAppendEffect, SKILL_RELEASE_TYPE.Pursuit, iTick, kRandom, this.m_iLogicID);
                                // 对目标增加出招效果
                                isEffect |= FightHelper.AppendSkillActionSelectedSkillList(kAttackRoleItem, kDefenseRoleItem
                                        , kAcitonRoleSkillPoint, kSkillPoint
                                        , kRoleSkillTargetList, kObject.kAppendSkillAction, SKILL_RELEASE_TYPE.Pursuit, iTick, kRandom, this.m_iLogicID);

                                // 补丁 如果没有任何可生效的东西 则缺失任何技能在战报上 技能ID不全
                                if (!isEffect)
                                {
                                    bool bIsAttack = kObject.iSkillExternalDamageRate != 0 || kObject.iSkillInternalDamageRate != 0;
                                    bool bIsEffect = kObject.kAppendEffect != null;
                                    EventLib.Broadcast(FightEvent.FightRecord_LauchSkill, SKILL_RELEASE_TYPE.Pursuit, this.m_iLogicID, -1, this.m_iLogicID, SKILL_RELEASE_TYPE.None, bIsAttack, bIsEffect);
                                }
                            }
                        }
#endregion
                    }
                }
            }
        }
    }
    //  对选择了的每个目标执行技能攻击
    private bool SkillAttackSelectedSkillList(FightRoleItem kTargetRoleItem, Config_SkillAction_Object kObject, List<FightRoleSkillItem> kRoleSkillItemList
        , int iCurrentTick, System.Random kRandom)
    {
        // Returns true only if some damage call returned a value other than -1. Effects and
        // appended actions are reported by the callers' own flags.
        SKILL_ATTACK_TYPE kAttackType = (SKILL_ATTACK_TYPE)kObject.iAttackType;
        bool bIsAttack = false;
        int iSkillIncrease = 0;
        // Each of the iDamageTimes rounds filters the target list again, so a target killed in one
        // round drops out of the next. Zero rounds leave the list untouched and return false.
        for (int iDamageTimes = 0; iDamageTimes < kObject.iDamageTimes; ++iDamageTimes)
        {
            List<FightRoleSkillItem> kSkillList = this.SelectValidTargetItemList(kTargetRoleItem, kRoleSkillItemList, kRandom, kAttackType);
            foreach (FightRoleSkillItem kTansferSkillItem in kSkillList)
            {
                //  闪避了 伤害不发了
                if (!kTansferSkillItem.GetIsDodge(kRandom))
                {
                    // 武功外功增伤
                    if (kObject.iSkillExternalDamageRate > 0)
                    {
                        // The rate grows by iSkillDamageIncreaseRate after each undodged target,
                        // across targets and rounds. With rate 10000 and increase 500, two targets
                        // over two rounds get 10000, 10500, 11000 and 11500. A dodged hit deals no
                        // damage and does not raise the rate.
                        int iActualValue = FightHelper.ExecuteSkillExternalAttack(kObject.iSkillExternalDamageRate + iSkillIncrease,
                            this, kTansferSkillItem, iCurrentTick, kRandom);
                        if (iActualValue != -1)
                        {
                            bIsAttack = true;
                        }
                    }
                    // 武功内功增伤
                    if (kObject.iSkillInternalDamageRate > 0)
                    {
                        int iActualValue = FightHelper.ExecuteSkillInternalAttack(kObject.iSkillInternalDamageRate + iSkillIncrease,
                            this, kTansferSkillItem, iCurrentTick, kRandom);
                        if (iActualValue != -1)
                        {
                            bIsAttack = true;
                        }
                    }
                    iSkillIncrease += kObject.iSkillDamageIncreaseRate;
                }
            }
        }
        return bIsAttack;
    }
    // 随机选择一个有效目标
    private FightRoleSkillItem SelectValidTargetItemList(FightRoleItem kTargetRoleItem, FightRoleSkillItem kRoleSkillTemp,
            System.Random kRandom, SKILL_ATTACK_TYPE iAttackType)
    {
        // Wraps one skill so the list filter can be reused. With All or RandomOne the result is
        // the intervener or the skill itself; it is null when the skill is dead or for any other
        // attack type.
        List<FightRoleSkillItem> kRoleSkillList = new List<FightRoleSkillItem>();
        kRoleSkillList.Add(kRoleSkillTemp);
        var kRoleSkillItemList = this.SelectValidTargetItemList(kTargetRoleItem, kRoleSkillList, kRandom, iAttackType);
        if (kRoleSkillItemList.Count == 0)
        {
            return null;
        }
        return kRoleSkillItemList[0];
    }

    //  选择有效目标列表(排除死亡 干涉查询） 为集中处理 对阵亡的武功进行干涉查询 为找不到干涉的阵亡武功会被清理
    private List<FightRoleSkillItem> SelectValidTargetItemList(FightRoleItem kTargetRoleItem, List<FightRoleSkillItem> kRoleSkillList, System.Random kRandom,
        SKILL_ATTACK_TYPE iAttackType)
    {
        // Works on the caller's list in place: dead entries are removed, and live entries with an
        // Intervene redirect are replaced by the intervener's skill. The replacement is not itself
        // checked for HP or for a further intervene.
        List<FightRoleSkillItem> kValidTargetList = new List<FightRoleSkillItem>();
        // 排除死亡
        for (int i = kRoleSkillList.Count - 1; i >= 0; --i)
        {
            // Zero or negative HP counts as dead. Walking backwards keeps RemoveAt from skipping
            // the next entry.
            if (kRoleSkillList[i].m_iCurrentHP <= 0)
            {
                // 目前死亡不干涉
                kRoleSkillList.RemoveAt(i);
            }
            else
            {
                // 干涉调转目标
                FightRoleSkillPoint kInterveneRoleSkillPoint = kRoleSkillList[i].GetInterveneRoleSkillPoint(kTargetRoleItem);
                if (kInterveneRoleSkillPoint != null)
                {
                    // The intervener takes the entry's place at the same index, so a target list
                    // {A, B} where B is covered by C becomes {A, C}.
                    kRoleSkillList[i] = kInterveneRoleSkillPoint.m_kSkillItem;
                    continue;
                }
            }
        }

        // 没有存活目标了 返回空
        if (kRoleSkillList.Count == 0)
        {
            return kValidTargetList;
        }

        // 选择有效的目标
        if (iAttackType == SKILL_ATTACK_TYPE.All)
        {
            // All returns the caller's own list object, not a copy, so the caller and the result
            // share any later changes.
            return kRoleSkillList;
        }
        if (iAttackType == SKILL_ATTACK_TYPE.RandomOne)
        {
            // RandomOne picks one surviving entry with equal weight from the supplied random
            // source.
            int iRandom = kRandom.Next(0, kRoleSkillList.Count);
            kValidTargetList.Add(kRoleSkillList[iRandom]);
            return kValidTargetList;
        }
        // Any other attack type gets an empty list, so no damage is dealt for it.
        return kValidTargetList;
    }
    //  选择只写了目标 没有目标类型的技能行动列表
    private void SelectTargetReleaseTypeActionItemList(SKILL_RELEASE_TYPE kReleaseType
        , System.Random kRandom, int iTick, out List<Config_SkillAction_Object> kRoleActionObjectList)
    {
        // Collects the config of every action of the given release type that fires in this call.
        // It advances chants and broadcasts a launch record for each chant start and each release.
        // Actions are checked in list order, so base actions come before appended ones.
        kRoleActionObjectList = new List<Config_SkillAction_Object>();
        for (int i = 0; i < m_kSkillActionItemList.Count; ++i)
        {
            var kRoleSkillActionItem = m_kSkillActionItemList[i];
            // These flags are taken from config and feed only the launch records.
            bool bIsAttack = kRoleSkillActionItem.m_kObject.iSkillExternalDamageRate != 0 || kRoleSkillActionItem.m_kObject.iSkillInternalDamageRate != 0;
            bool bIsEffect = kRoleSkillActionItem.m_kObject.kAppendEffect != null;
            if (kRoleSkillActionItem == null)
            {
                continue;
            }
            // The release type is compared as an int against the config field.
            if (kRoleSkillActionItem.m_kObject.iSkillReleaseType != (int)kReleaseType)
            {
                continue;
            }

            // 吟唱计数
            if (kRoleSkillActionItem.m_bIsChant)
            {
                // A chanting action counts down once per call for its release type and skips the
                // tick-list and probability checks. With iPrepareTick 2 it fires on the second
                // matching call after the chant starts.
                kRoleSkillActionItem.m_iCutDown -= 1;
                if (kRoleSkillActionItem.m_iCutDown > 0)
                {
                    continue;
                }
                kRoleSkillActionItem.m_bIsChant = false;
            }
            else
            {
                // A non-null kTakeTicks limits release to the listed ticks, and a null list allows
                // every tick. An empty list therefore blocks the action on every tick.
                if(kRoleSkillActionItem.m_kObject.kTakeTicks != null)
                {
                    var kContains = kRoleSkillActionItem.m_kObject.kTakeTicks.Contains(iTick);
                    if (!kContains)
                    {
                        continue;
                    }
                }
                // 概率没通过
                int iRandom = kRandom.Next(0, 10000);
                // 武功释放概率
                iRandom -= this.SkillReleasePropPPM;
                // Release passes when the roll minus SkillReleasePropPPM is at most
                // iReleaseProbability. Example: probability 3000 with a bonus of 1000 passes on
                // rolls 0 to 4000, 4001 of 10000 values. A probability of 9999 or more passes on
                // every roll even with no bonus.
                if (iRandom > kRoleSkillActionItem.m_kObject.iReleaseProbability)
                {
                    continue;
                }

                // An action with prepare ticks is not released now. A launch record carrying the
                // tick count is sent, the chant starts, and release waits for the countdown above.
                if(kRoleSkillActionItem.m_kObject.iPrepareTick > 0)
                {
                    EventLib.Broadcast(FightEvent.FightRecord_LauchSkill, kReleaseType, this.m_iLogicID, kRoleSkillActionItem.m_kObject.iPrepareTick, kRoleSkillActionItem.m_iReleaseLogicID, kRoleSkillActionItem.m_kReleaseType, bIsAttack, bIsEffect);
                    kRoleSkillActionItem.m_bIsChant = true;
                    kRoleSkillActionItem.m_iCutDown = kRoleSkillActionItem.m_kObject.iPrepareTick;
                    continue;
                }
            }
            // Immediate releases and finished chants both send a launch record with 0 in the
            // prepare slot before their config is added.
            EventLib.Broadcast(FightEvent.FightRecord_LauchSkill, kReleaseType, this.m_iLogicID, 0, kRoleSkillActionItem.m_iReleaseLogicID, kRoleSkillActionItem.m_kReleaseType, bIsAttack, bIsEffect);
            kRoleActionObjectList.Add(kRoleSkillActionItem.m_kObject);
        }
    }

    //  选择目标武功列表 
    private void SelectTargetActionTypeRoleSkillItemList(SKILL_TARGET_TYPE kTargetType
            , int iTargetMaxCount
            , FightRoleSkillPoint m_kAcitonRoleSkillPoint
            , FightRoleItem kTargetRoleItem
            , System.Random kRandom
            , out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        // Position-relative queries are centered on the given point's position. Depending on the
        // caller, that is the acting skill's own point or the general-hit target's point.
        FIGHT_SKILL_POS kEnemyPos = m_kAcitonRoleSkillPoint.m_kSkillPos;
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        switch (kTargetType)
        {
            // TargetObject takes the point's own skill directly and ignores iTargetMaxCount and
            // kTargetRoleItem. Every other listed case fills the out list from a FightHelper
            // query. A type with no case, such as InheritSkillTaget, leaves the list empty.
            case SKILL_TARGET_TYPE.TargetObject:
                {
                    kRoleSkillItemList.Add(m_kAcitonRoleSkillPoint.m_kSkillItem);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetObjectZone:
                {
                    FightHelper.GetTargetObjectZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, kEnemyPos, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetObjectNearestZone:
                {
                    FightHelper.GetTargetObjectNearestZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, kEnemyPos, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetObjectAndNearestZone:
                {
                    FightHelper.GetTargetObjectAndNearestZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, kEnemyPos, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetObjectAndRandomZone:
                {
                    FightHelper.GetTargetObjectAndRandomZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, kEnemyPos, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.RandomOneZone:
                {
                    FightHelper.GetRandomOneZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.RandomTwoZone:
                {
                    FightHelper.GetRandomTwoZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TotalZone:
                {
                    FightHelper.GetTotalZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, out kRoleSkillItemList);
                    break;
                }
            // The fixed-position, way and sect cases pass a constant position, way or sect to a
            // shared FightHelper query instead of the point's position.
            case SKILL_TARGET_TYPE.TargetDaZhouTian:
                {
                    FightHelper.GetTargetZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, FIGHT_SKILL_POS.DaZhouTian, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetXiaoZhouTian:
                {
                    FightHelper.GetTargetZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, FIGHT_SKILL_POS.XiaoZhouTian, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetDanTian:
                {
                    FightHelper.GetTargetZoneRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, FIGHT_SKILL_POS.DanTian, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetWayHu:
                {
                    FightHelper.GetTargetWayRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_WAY.Hu, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetWayLiao:
                {
                    FightHelper.GetTargetWayRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_WAY.Liao, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetWayDang:
                {
                    FightHelper.GetTargetWayRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_WAY.Dang, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetWayFu:
                {
                    FightHelper.GetTargetWayRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_WAY.Fu, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetWayPing:
                {
                    FightHelper.GetTargetWayRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_WAY.Ping, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetWayLi:
                {
                    FightHelper.GetTargetWayRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_WAY.Li, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetSectQingCheng:
                {
                    FightHelper.GetTargetSectRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_SECT.QingCheng, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetSectXiaoYao:
                {
                    FightHelper.GetTargetSectRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_SECT.XiaoYao, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetSectShaoLin:
                {
                    FightHelper.GetTargetSectRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_SECT.ShaoLin, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetSectGaiBang:
                {
                    FightHelper.GetTargetSectRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_SECT.GaiBang, out kRoleSkillItemList);
                    break;
                }
            case SKILL_TARGET_TYPE.TargetSectDaLi:
                {
                    FightHelper.GetTargetSectRoleSkillItem(kTargetRoleItem, iTargetMaxCount, kRandom, SKILL_SECT.DaLi, out kRoleSkillItemList);
                    break;
                }
        }
    }
    // 武功招数增加Effect
    public void AdditionSkillAppendEffect(Config_SkillAppendAction_Object kObject
            , SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, int iCurrentTick)
    {
        // Adds a timed action from an append config. Its duration and invalid time decide which
        // tick method counts it down, and the releaser id and type go into its launch records. A
        // missing action id is logged and nothing is added.
        Config_SkillAction_Object kActionObject = Config_SkillAction.Instance.Get(kObject.iActionID);
        if (kActionObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_SkillAction:{0}", kObject.iActionID));
            return;
        }
        FightRoleSkillActionItem kSkillEffect = new FightRoleSkillActionItem(kActionObject, kObject.iDuringTick
            , (SKILL_EFFECT_INVALIDE_TIME)kObject.iInvalidTime, iReleaseLogicID, kReleaseType);
        // The new action joins the end of the list, so it is first considered the next time its
        // release type is selected.
        m_kSkillActionItemList.Add(kSkillEffect);
    }

    public void AdditionSkillEffect(Config_SkillEffect_Object kObject
            , SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, int iCurrentTick, System.Random kRandom)
    {
        // Picks the effect class from the config's effect type; types with no case use
        // SkillEffectBase. Every constructor receives this skill's own SkillEffectDuringTick, so
        // the receiver's IncreaseSkillEffectDuringTick total is the value each new effect gets.
        SkillEffectBase kSkillEffectBase = null;
        switch ((SKILL_EFFECT_TYPE)kObject.iEffectType)
        {
            case SKILL_EFFECT_TYPE.IncreaseHP:
                {
                    kSkillEffectBase = new SkillEffectIncreaseHP(this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.DodgePPM:
                {

                    kSkillEffectBase = new SkillEffectDodge(this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.DecreaseHP:
                {
                    kSkillEffectBase = new SkillEffectDecreaseHP(this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.ForbidCure:
                {
                    kSkillEffectBase = new SkillEffectForbidCure(this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.Disarm:
                {
                    kSkillEffectBase = new SkillEffectDisarm(this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.Silent:
                {
                    kSkillEffectBase = new SkillEffectSilent(this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.Blind:
                {
                    kSkillEffectBase = new SkillEffectBlind(this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.Shackles:
                {
                    kSkillEffectBase = new SkillEffectShackles(this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.Confusion:
                {
                    kSkillEffectBase = new SkillEffectConfusion(this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.Incapacitated:
                {
                    kSkillEffectBase = new SkillEffectIncapacitated(this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.ClearBuffs:
                {
                    // ClearBuffs, ClearDebuffs and Purify share SkillEffectClearCustomBuffs and
                    // differ only in the two integers passed first.
                    kSkillEffectBase = new SkillEffectClearCustomBuffs(100,200,this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.ClearDebuffs:
                {
                    kSkillEffectBase = new SkillEffectClearCustomBuffs(200,300, this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.Purify:
                {
                    kSkillEffectBase = new SkillEffectClearCustomBuffs(200,400, this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            case SKILL_EFFECT_TYPE.Immune:
                {
                    kSkillEffectBase = new SkillEffectImmune(this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                            , m_iLogicID);
                    break;
                }
            default:
                {
                    kSkillEffectBase = new SkillEffectBase(this.SkillEffectDuringTick, kObject, kReleaseType, iReleaseLogicID
                        , m_iLogicID);
                    break;
                }
        }
        if (kSkillEffectBase == null)
        {
            LoggerLib.Error(string.Format("找不到对应SkillEffcet脚本 EffectType:{0}", kObject.iEffectType));
            return;
        }
        m_kSkillEffectList.Add(kSkillEffectBase);
        EventLib.Broadcast(FightEvent.FightRecord_AddSkillEffect, iReleaseLogicID, m_iLogicID, kReleaseType, kObject);
        // The effect is stored and recorded before any trigger, so an effect with valid time 1 is
        // already in m_kSkillEffectList when its ValidEffect runs. Other valid times wait for the
        // tick methods or for incoming action damage in SkillActionCostHP.
        if(kSkillEffectBase.m_kObject.kValidTime == 1)
        {
            kSkillEffectBase.ValidEffect(this, 0, iCurrentTick, kRandom);
        }
    }
}
