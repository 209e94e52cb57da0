/*
 * One timed skill effect on a role. Effects of the same kind share an entry in the role's
 * m_kFightEffectInfluenceDict keyed by m_iRealType, and that entry holds the strongest value among
 * them: activation raises it to this effect's value if higher, and when an effect weakens or ends
 * the entry is reset to 0 and rebuilt from every still-valid effect of that kind. The effect's
 * value can step along a per-activation list.
 */
using System;
using Common;
using UnityEngine;
using Random = System.Random;

[Serializable]
public class SkillEffectBase
{
    //基础结构
    public bool m_bValid;
    public Config_SkillEffect_Object m_kObject;
    public int m_iDuringTick;
    private int m_iEffectValueTick;
    public int m_iDuringMaxTick;
    public int m_iRealType;
    public SKILL_RELEASE_TYPE m_kReleaseType;
    public long m_iReleaseLogicID;
    public long m_iSkillLogicID;

    /// <summary>
    /// Value for the current step of kEffectValueList; with no list or past its end, the flat
    /// iEffectValue is used.
    /// </summary>
    public int RealEffectValue
    {
        get
        {
            if (null == m_kObject.kEffectValueList) return m_kObject.iEffectValue;

            if (m_kObject.kEffectValueList.Count <= m_iEffectValueTick) return m_kObject.iEffectValue;

            return m_kObject.kEffectValueList[m_iEffectValueTick];
        }
    }

    public SkillEffectBase(int iExtraDuringTick, Config_SkillEffect_Object kObject,
        SKILL_RELEASE_TYPE kReleaseType, long iReleaseLogicID, long iSkillLogicID)
    {
        m_kObject = kObject;
        m_iDuringMaxTick = iExtraDuringTick + m_kObject.iDuringTick;
        m_iDuringTick = m_iDuringMaxTick;
        m_iEffectValueTick = 0;
        m_kReleaseType = kReleaseType;
        // Kind key: effect type times 100 plus release type, e.g. effect type 7 with release type
        // value 2 gives 702.
        m_iRealType = kObject.iEffectType * 100 + (int) kReleaseType;
        m_iReleaseLogicID = iReleaseLogicID;
        m_iSkillLogicID = iSkillLogicID;
    }

    protected bool CheckCanValid(int iCurrentTick, Random kRandom)
    {
        // When valid ticks are listed, elapsed ticks (max minus remaining, e.g. 5 and 3 give 2)
        // must be among them.
        if (null != m_kObject.kValidTicks)
            if (!m_kObject.kValidTicks.Contains(m_iDuringMaxTick - m_iDuringTick))
                return false;

        var iProb = kRandom.Next(0, 10000);

        // Roll 0-9999 fails only when above iValidProbability, so 10000 or more always passes.
        if (iProb > m_kObject.iValidProbability) return false;

        return true;
    }

    public virtual void ValidEffect(FightRoleSkillItem kRoleSkillItem, long iAttackLogicID, int iCurrentTick,
        Random kRandom)
    {
        if (false == CheckCanValid(iCurrentTick, kRandom)) return;

        // First activation applies the value and broadcasts; later ones only step the value list.
        if (true != m_bValid)
        {
            m_bValid = true;
            CalculationSkillEffect(kRoleSkillItem);
            EventLib.Broadcast(FightEvent.FightRecord_VaildSkillEffect, m_iReleaseLogicID, kRoleSkillItem,
                iAttackLogicID, m_kReleaseType, m_kObject,
                RealEffectValue);
            return;
        }

        if (null == m_kObject.kEffectValueList) return;

        var iLastValue = RealEffectValue;
        m_iEffectValueTick++;
        var iCurrentValue = RealEffectValue;
        // Rising values can just raise the shared entry; falling ones need the rebuild below.
        if (iLastValue == iCurrentValue) return;

        if (iLastValue < iCurrentValue)
        {
            CalculationSkillEffect(kRoleSkillItem);
            return;
        }

        if (iLastValue > iCurrentValue)
        {
            var iCurrentLocalValue = default(int);
            if (false == kRoleSkillItem.m_kFightEffectInfluenceDict.TryGetValue(m_iRealType, out iCurrentLocalValue))
            {
                kRoleSkillItem.m_kFightEffectInfluenceDict.Add(m_iRealType, iCurrentValue);
                return;
            }

            // Another effect of this kind holds a higher value, so the entry stays.
            if (iCurrentLocalValue > iLastValue) return;
            // Reset to 0 and let every valid effect of this kind, this one included at its new
            // value, write its value back; the highest wins.
            kRoleSkillItem.m_kFightEffectInfluenceDict[m_iRealType] = 0;

            for (var i = 0; i < kRoleSkillItem.m_kSkillEffectList.Count; i++)
            {
                var kObject = kRoleSkillItem.m_kSkillEffectList[i];
                if (null == kObject) continue;
                if (true != kObject.m_bValid) continue;
                if (kObject.m_iRealType != m_iRealType) continue;
                kObject.CalculationSkillEffect(kRoleSkillItem);
            }

            return;
        }
    }

    /// <summary>
    /// Ends the effect and rebuilds the shared entry the same way when this effect may have been
    /// the strongest.
    /// </summary>
    public virtual void InValidEffect(FightRoleSkillItem kRoleSkillItem)
    {
        if (true != m_bValid) return;
        m_bValid = false;

        var iCurrentLocalValue = default(int);
        if (false == kRoleSkillItem.m_kFightEffectInfluenceDict.TryGetValue(m_iRealType, out iCurrentLocalValue))
        {
            LoggerLib.Error(string.Format("Logic Error m_iRealType {0}", m_iRealType), 158,
                "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\Fight\\SkillEffect\\SkillEffectBase.cs",
                "InValidEffect");
            return;
        }

        if (iCurrentLocalValue > RealEffectValue) return;
        kRoleSkillItem.m_kFightEffectInfluenceDict[m_iRealType] = 0;

        for (var i = 0; i < kRoleSkillItem.m_kSkillEffectList.Count; i++)
        {
            var kObject = kRoleSkillItem.m_kSkillEffectList[i];
            if (null == kObject) continue;
            if (true != kObject.m_bValid) continue;
            if (kObject.m_iRealType != m_iRealType) continue;
            kObject.CalculationSkillEffect(kRoleSkillItem);
        }
    }

    /// <summary>
    /// Writes this effect's value into the shared entry only if it is higher or the entry is
    /// absent.
    /// </summary>
    private void CalculationSkillEffect(FightRoleSkillItem kRoleSkillItem)
    {
        var iCurrentLocalValue = default(int);
        if (false == kRoleSkillItem.m_kFightEffectInfluenceDict.TryGetValue(m_iRealType, out iCurrentLocalValue))
            kRoleSkillItem.m_kFightEffectInfluenceDict.Add(m_iRealType, RealEffectValue);
        else
        {
            if (iCurrentLocalValue >= RealEffectValue) return;
            kRoleSkillItem.m_kFightEffectInfluenceDict[m_iRealType] = RealEffectValue;
        }
    }
}
