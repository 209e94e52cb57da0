/*
 * Static helpers for a skill-based fight: they pick which live skills on a role a configured
 * action or effect reaches, compute and apply damage between two skill items, and settle a
 * player's exit from a fight. Every target selector walks the role's m_kRoleSkillPointList, keeps
 * non-null points whose skill item has HP above zero and matches a zone, way or sect filter, then
 * randomly drops entries until at most iTargetMaxCount remain. AppendSkillActionSelectedSkillList
 * and AppendEffectSelectedSkillList map a configured target type to one selector and pass its list
 * to ExecuteSkillAppendAction or ExecuteSkillEffect. The attack methods build damage from attack,
 * defense, current HP and clamped multipliers, then apply it through the defender's
 * SkillActionCostHP. All randomness comes from the caller's System.Random, so reordering calls
 * changes which value each draw returns.
 */
#pragma warning disable 0169, 0219, 0414, 0649
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Holds no state of its own. Every member is static and works on its arguments, the config
/// singletons, and the LoggerLib, EventLib and per-mode helper calls.
/// </summary>
public class FightHelper
{
    /// <summary>
    /// Base coefficient at the front of every damage formula below. The pre-floor damage scales
    /// linearly with it: 22 becoming 44 doubles dDamage, but not the 10% attack floor.
    /// </summary>
    public const int ATTACKPARA1 = 22;
    /// <summary>
    /// Builds one FightAgainstSkillItem for each of the attacker's fielded, living skills, all
    /// paired with the same defender. Results are appended to the caller's list, which is not
    /// cleared first. Calling twice with the same list therefore adds each pairing twice.
    /// </summary>
    public static void CalculationLiveSkillList(FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem, List<FightAgainstSkillItem> kRoleAgainstSkillItemList)
    {
        for (int i = 0; i < kAttackRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = kAttackRoleItem.m_kRoleSkillPointList[i];
            if (kSkillPoint == null) continue;
            // Bench points are never fielded, so they never produce a pairing even when their
            // skill is alive.
            if (kSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;
            if (kSkillPoint.m_kSkillItem == null) continue;
            // A skill at zero or negative HP counts as defeated and is skipped, as in every
            // selector in this class.
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            FightAgainstSkillItem kAgainstSkillItem = new FightAgainstSkillItem(kAttackRoleItem, kDefenseRoleItem, kSkillPoint);
            kRoleAgainstSkillItemList.Add(kAgainstSkillItem);
        }
    }
    /// <summary>
    /// Returns up to iCount distinct zones that hold at least one fielded, living skill, in random
    /// order. GetRandomOneZoneRoleSkillItem and GetRandomTwoZoneRoleSkillItem use it to choose
    /// their zones. It draws once from kRandom for each distinct zone found.
    /// </summary>
    public static List<FIGHT_SKILL_POS> GetSkillRandomValidArea(FightRoleItem kRoleItem, System.Random kRandom, int iCount)
    {
        List<FIGHT_SKILL_POS> kPosList = new List<FIGHT_SKILL_POS>();
        for (int i = 0; i < kRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = kRoleItem.m_kRoleSkillPointList[i];
            if (kSkillPoint == null) continue;
            if (kSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;
            if (kSkillPoint.m_kSkillItem == null) continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            // Each zone is listed once however many skills share it. A zone with three live skills
            // is therefore no likelier to be chosen than a zone with one.
            if (kPosList.Contains(kSkillPoint.m_kSkillPos)) continue;
            kPosList.Add(kSkillPoint.m_kSkillPos);
        }
        List<FIGHT_SKILL_POS> kRandomList = new List<FIGHT_SKILL_POS>();
        // Shuffles by inserting each zone at a uniform index among Count+1 slots, which makes
        // every ordering equally likely. Example with zones A and B: A goes to index 0, then B's
        // draw k is 0 or 1, giving [B, A] or [A, B].
        foreach (FIGHT_SKILL_POS val in kPosList)
        {
            int k = kRandom.Next(0, kRandomList.Count + 1);
            kRandomList.Insert(k, val);
        }
        // Trims from the front of the shuffled list. A shuffled [B, C, A] with iCount 2 becomes
        // [C, A]. An iCount of zero empties the list, and an iCount at or above the zone count
        // keeps every zone.
        while (kRandomList.Count > iCount)
        {
            kRandomList.RemoveAt(0);
        }
        return kRandomList;
    }
    /// <summary>
    /// Selects every fielded, living skill of the role, whatever its zone, capped at
    /// iTargetMaxCount by random removal. Backs the TotalZone target type.
    /// </summary>
    public static void GetTotalZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        // The out list is always a new instance, so callers get an empty list rather than null
        // when nothing qualifies.
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        for (int i = 0; i < kRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = kRoleItem.m_kRoleSkillPointList[i];
            if (kSkillPoint == null) continue;
            if (kSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;
            if (kSkillPoint.m_kSkillItem == null) continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kSkillPoint.m_kSkillItem);
        }
        // Drops random entries until the cap is met, one draw per removal. Five candidates with a
        // cap of 3 use Next(0,5) and then Next(0,4). Survivors keep their original order from
        // m_kRoleSkillPointList. This same trimming step ends every selector below.
        while (kRoleSkillItemList.Count > iTargetMaxCount)
        {
            int iRandomIndex = kRandom.Next(0, kRoleSkillItemList.Count);
            kRoleSkillItemList.RemoveAt(iRandomIndex);
        }
    }
    /// <summary>
    /// Selects the living skills in up to two randomly chosen zones, then caps the combined count.
    /// If only one zone has live skills, only that zone is used.
    /// </summary>
    public static void GetRandomTwoZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        // The zone draws from kRandom happen before the trimming draws below, so the generator
        // advances in that fixed order.
        List<FIGHT_SKILL_POS> validlist = GetSkillRandomValidArea(kRoleItem, kRandom, 2);
        for (int i = 0; i < kRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = kRoleItem.m_kRoleSkillPointList[i];
            if (kSkillPoint == null) continue;
            // GetSkillRandomValidArea never returns Bench, so this membership test also excludes
            // bench points.
            if (!validlist.Contains(kSkillPoint.m_kSkillPos)) continue;
            if (kSkillPoint.m_kSkillItem == null) continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kSkillPoint.m_kSkillItem);
        }
        // The cap covers both zones together, so the random trimming can remove every skill from
        // one of the two chosen zones.
        while (kRoleSkillItemList.Count > iTargetMaxCount)
        {
            int iRandomIndex = kRandom.Next(0, kRoleSkillItemList.Count);
            kRoleSkillItemList.RemoveAt(iRandomIndex);
        }
    }
    /// <summary>
    /// Same as GetRandomTwoZoneRoleSkillItem but with exactly one randomly chosen zone holding live
    /// skills. If no zone has any, the result is empty.
    /// </summary>
    public static void GetRandomOneZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        List<FIGHT_SKILL_POS> validlist = GetSkillRandomValidArea(kRoleItem, kRandom, 1);
        for (int i = 0; i < kRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = kRoleItem.m_kRoleSkillPointList[i];
            if (kSkillPoint == null) continue;
            if (!validlist.Contains(kSkillPoint.m_kSkillPos)) continue;
            if (kSkillPoint.m_kSkillItem == null) continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kSkillPoint.m_kSkillItem);
        }
        while (kRoleSkillItemList.Count > iTargetMaxCount)
        {
            int iRandomIndex = kRandom.Next(0, kRoleSkillItemList.Count);
            kRoleSkillItemList.RemoveAt(iRandomIndex);
        }
    }
    /// <summary>
    /// Selects the living skills whose position equals kTagetPos. Callers pass the position of the
    /// acting or targeted skill point. There is no separate Bench test: only the equality decides,
    /// so a Bench position would select bench skills. The filtering matches
    /// GetTargetZoneRoleSkillItem.
    /// </summary>
    public static void GetTargetObjectZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, FIGHT_SKILL_POS kTagetPos, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        for (int i = 0; i < kRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = kRoleItem.m_kRoleSkillPointList[i];
            if (kSkillPoint == null) continue;
            if (kSkillPoint.m_kSkillPos != kTagetPos) continue;
            if (kSkillPoint.m_kSkillItem == null) continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kSkillPoint.m_kSkillItem);
        }
        while (kRoleSkillItemList.Count > iTargetMaxCount)
        {
            int iRandomIndex = kRandom.Next(0, kRoleSkillItemList.Count);
            kRoleSkillItemList.RemoveAt(iRandomIndex);
        }
    }
    /// <summary>
    /// Selects the living skills in the zones next to kTagetPos, excluding kTagetPos itself, capped
    /// at iTargetMaxCount.
    /// </summary>
    public static void GetTargetObjectNearestZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, FIGHT_SKILL_POS kTagetPos, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        List<FIGHT_SKILL_POS> kPosList = new List<FIGHT_SKILL_POS>();
        // The zones form a line with XiaoZhouTian in the middle. DanTian and DaZhouTian each have
        // XiaoZhouTian as their only neighbour, and XiaoZhouTian has both ends. kTagetPos must be
        // one of these three. For any other value kPosList stays empty and the indexing below
        // throws once a non-null point is reached.
        switch (kTagetPos)
        {
            case FIGHT_SKILL_POS.DanTian:
                {
                    // The single neighbour is added twice so the list always has two entries for
                    // the two-slot test below.
                    kPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                    kPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                }
                break;
            case FIGHT_SKILL_POS.XiaoZhouTian:
                {
                    kPosList.Add(FIGHT_SKILL_POS.DanTian);
                    kPosList.Add(FIGHT_SKILL_POS.DaZhouTian);
                }
                break;
            case FIGHT_SKILL_POS.DaZhouTian:
                {
                    kPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                    kPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                }
                break;
        }
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        for (int i = 0; i < kRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = kRoleItem.m_kRoleSkillPointList[i];
            if (kSkillPoint == null) continue;
            // A point is kept when it matches either neighbour entry. Duplicate entries just
            // repeat the same test.
            if (kSkillPoint.m_kSkillPos != kPosList[0] && kSkillPoint.m_kSkillPos != kPosList[1]) continue;
            if (kSkillPoint.m_kSkillItem == null) continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kSkillPoint.m_kSkillItem);
        }
        while (kRoleSkillItemList.Count > iTargetMaxCount)
        {
            int iRandomIndex = kRandom.Next(0, kRoleSkillItemList.Count);
            kRoleSkillItemList.RemoveAt(iRandomIndex);
        }
    }
    /// <summary>
    /// Selects the living skills in kTagetPos and its neighbouring zones together, capped at
    /// iTargetMaxCount.
    /// </summary>
    public static void GetTargetObjectAndNearestZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, FIGHT_SKILL_POS kTagetPos, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        List<FIGHT_SKILL_POS> kPosList = new List<FIGHT_SKILL_POS>();
        // Each case lists the target zone plus its neighbours, padded to three entries by
        // repeating one. XiaoZhouTian, being the middle zone, covers all three zones. The same
        // precondition on kTagetPos applies as in the nearest-zone selector.
        switch (kTagetPos)
        {
            case FIGHT_SKILL_POS.DanTian:
                {
                    kPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                    kPosList.Add(FIGHT_SKILL_POS.DanTian);
                    kPosList.Add(FIGHT_SKILL_POS.DanTian);
                }
                break;
            case FIGHT_SKILL_POS.XiaoZhouTian:
                {
                    kPosList.Add(FIGHT_SKILL_POS.DanTian);
                    kPosList.Add(FIGHT_SKILL_POS.DaZhouTian);
                    kPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                }
                break;
            case FIGHT_SKILL_POS.DaZhouTian:
                {
                    kPosList.Add(FIGHT_SKILL_POS.DaZhouTian);
                    kPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                    kPosList.Add(FIGHT_SKILL_POS.DaZhouTian);
                }
                break;
        }
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        for (int i = 0; i < kRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = kRoleItem.m_kRoleSkillPointList[i];
            if (kSkillPoint == null) continue;
            // Keeps a point whose position equals any of the three entries. Repeated entries do
            // not widen the match.
            if (kSkillPoint.m_kSkillPos != kPosList[0] && kSkillPoint.m_kSkillPos != kPosList[1] && kSkillPoint.m_kSkillPos != kPosList[2]) continue;
            if (kSkillPoint.m_kSkillItem == null) continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kSkillPoint.m_kSkillItem);
        }
        while (kRoleSkillItemList.Count > iTargetMaxCount)
        {
            int iRandomIndex = kRandom.Next(0, kRoleSkillItemList.Count);
            kRoleSkillItemList.RemoveAt(iRandomIndex);
        }
    }
    /// <summary>
    /// Selects the living skills in kTagetPos plus one other zone picked by a coin flip, capped at
    /// iTargetMaxCount.
    /// </summary>
    public static void GetTargetObjectAndRandomZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, FIGHT_SKILL_POS kTagetPos, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();

        // Next(0, 2) yields 0 or 1. It is drawn before the switch whatever kTagetPos is, so one
        // draw is always consumed.
        int iNearest = kRandom.Next(0, 2);
        List<FIGHT_SKILL_POS> kPosList = new List<FIGHT_SKILL_POS>();
        switch (kTagetPos)
        {
            case FIGHT_SKILL_POS.DanTian:
                {
                    kPosList.Add(FIGHT_SKILL_POS.DanTian);
                    // A draw of 1 adds the zone next to the target and 0 adds the far zone. For
                    // XiaoZhouTian, both other zones are neighbours: 1 picks DanTian and 0 picks
                    // DaZhouTian.
                    kPosList.Add(iNearest >= 1 ? FIGHT_SKILL_POS.XiaoZhouTian : FIGHT_SKILL_POS.DaZhouTian);
                }
                break;
            case FIGHT_SKILL_POS.XiaoZhouTian:
                {
                    kPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                    kPosList.Add(iNearest >= 1 ? FIGHT_SKILL_POS.DanTian : FIGHT_SKILL_POS.DaZhouTian);
                }
                break;
            case FIGHT_SKILL_POS.DaZhouTian:
                {
                    kPosList.Add(FIGHT_SKILL_POS.DaZhouTian);
                    kPosList.Add(iNearest >= 1 ? FIGHT_SKILL_POS.XiaoZhouTian : FIGHT_SKILL_POS.DanTian);
                }
                break;
        }
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        for (int i = 0; i < kRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = kRoleItem.m_kRoleSkillPointList[i];
            if (kSkillPoint == null) continue;
            if (kSkillPoint.m_kSkillPos != kPosList[0] && kSkillPoint.m_kSkillPos != kPosList[1]) continue;
            if (kSkillPoint.m_kSkillItem == null) continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kSkillPoint.m_kSkillItem);
        }
        while (kRoleSkillItemList.Count > iTargetMaxCount)
        {
            // iNearest is reused here as the index to remove. Its coin-flip value is no longer
            // needed once kPosList is built.
            iNearest = kRandom.Next(0, kRoleSkillItemList.Count);
            kRoleSkillItemList.RemoveAt(iNearest);
        }
    }
    /// <summary>
    /// Selects the living skills in one fixed zone. The TargetDaZhouTian, TargetXiaoZhouTian and
    /// TargetDanTian cases call it with constant zones. Like GetTargetObjectZoneRoleSkillItem, it
    /// has no Bench test beyond the position equality.
    /// </summary>
    public static void GetTargetZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, FIGHT_SKILL_POS kTagetPos, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        for (int i = 0; i < kRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = kRoleItem.m_kRoleSkillPointList[i];
            if (kSkillPoint == null) continue;
            if (kSkillPoint.m_kSkillPos != kTagetPos) continue;
            if (kSkillPoint.m_kSkillItem == null) continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kSkillPoint.m_kSkillItem);
        }
        while (kRoleSkillItemList.Count > iTargetMaxCount)
        {
            int iRandomIndex = kRandom.Next(0, kRoleSkillItemList.Count);
            kRoleSkillItemList.RemoveAt(iRandomIndex);
        }
    }
    /// <summary>
    /// Selects fielded, living skills whose SkillWay equals kTagetWay, capped at iTargetMaxCount.
    /// SkillWay is compared as an int against the enum's underlying value, so both must share the
    /// same numbering.
    /// </summary>
    public static void GetTargetWayRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, SKILL_WAY kTagetWay, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();

        for (int i = 0; i < kRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = kRoleItem.m_kRoleSkillPointList[i];
            if (kSkillPoint == null) continue;
            if (kSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;
            if (kSkillPoint.m_kSkillItem == null) continue;
            if (kSkillPoint.m_kSkillItem.SkillWay != (int)kTagetWay) continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kSkillPoint.m_kSkillItem);
        }
        while (kRoleSkillItemList.Count > iTargetMaxCount)
        {
            int iRandomIndex = kRandom.Next(0, kRoleSkillItemList.Count);
            kRoleSkillItemList.RemoveAt(iRandomIndex);
        }
    }
    /// <summary>
    /// Same as GetTargetWayRoleSkillItem but filters on SkillSect compared with the integer value
    /// of kTargetSect.
    /// </summary>
    public static void GetTargetSectRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, SKILL_SECT kTargetSect, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        for (int i = 0; i < kRoleItem.m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = kRoleItem.m_kRoleSkillPointList[i];
            if (kSkillPoint == null) continue;
            if (kSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;
            if (kSkillPoint.m_kSkillItem == null) continue;
            if (kSkillPoint.m_kSkillItem.SkillSect != (int)kTargetSect) continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kSkillPoint.m_kSkillItem);
        }
        while (kRoleSkillItemList.Count > iTargetMaxCount)
        {
            int iRandomIndex = kRandom.Next(0, kRoleSkillItemList.Count);
            kRoleSkillItemList.RemoveAt(iRandomIndex);
        }
    }
    /// <summary>
    /// Applies a plain external hit from one skill item to another and returns the damage dealt to
    /// the defender. It returns -1 when the scaled attack is exactly zero; in that case nothing is
    /// applied and no counter fires. After the hit, the defender may counter through
    /// ExternalAttackStrikeBack and reflect a share of the damage through InjuryBackPPM. Both of
    /// these go to the attacker.
    /// </summary>
    public static int ExecuteGeneralExternalAttack(FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, int iCurrentTick, System.Random kRandom, float DamagePer = 1.0f)
    {
        // DamagePer scales the attack before the zero test, the formula and the 10% floor, so 0.5
        // halves all three inputs.
        double ExternalAttack = kAttackRoleSkillItem.ExternalAttack * DamagePer;
        // Only an exact zero returns -1. A negative attack still goes through the formula and is
        // then subject to the floor.
        if (ExternalAttack == 0) return -1;
        double ExternalDefense = kDefenseRoleSkillItem.ExternalDefense;
        // Worked example: attack 100, defense 100, current HP 400 gives 22 × 200/200 × √(400/4) =
        // 22 × 1 × 10 = 220. Damage grows with the square root of the attacker's remaining HP.
        double dDamage = FightHelper.ATTACKPARA1 * (100 + ExternalAttack) / (100 + ExternalDefense) * Math.Pow(kAttackRoleSkillItem.m_iCurrentHP / 4, 0.5);
        // The multiplier is in units of 1/10000: attacker bonus minus defender reduction on top of
        // 10000, clamped to 1000–60000, which is 0.1× to 6×. A bonus of 2000 against a reduction
        // of 500 gives 11500, or 1.15×.
        int iExternalDamage = Math.Max(1000, 10000 + kAttackRoleSkillItem.ExternalDamagePPM - kDefenseRoleSkillItem.ExternalDamageReductionPPM);
        iExternalDamage = Math.Min(60000, iExternalDamage);
        int iGeneralDamage = Math.Max(1000, 10000 + kAttackRoleSkillItem.GeneralDamagePPM - kDefenseRoleSkillItem.GeneralDamageReductionPPM);
        iGeneralDamage = Math.Min(60000, iGeneralDamage);
        // The external and general multipliers are multiplied together. 1.15 × 1.0 gives dPer
        // 1.15, and two maximal 6× values give 36×.
        double dPer = iExternalDamage / 10000.0 * iGeneralDamage / 10000.0;
        // The floor guarantees at least 10% of the scaled attack. The random factor comes from
        // Next(90, 110), which returns 90 to 109, so the roll spans 0.90 to 1.09. Example: 220
        // with a roll of 95 gives about 209.
        double dRealDamge = Math.Max(dDamage * dPer, ExternalAttack * 0.1) * (kRandom.Next(90, 110) / 100.0f);
        // Convert.ToInt32 rounds to the nearest integer, with halves going to the even neighbour,
        // rather than truncating.
        int iRealDamge = Convert.ToInt32(dRealDamge);
        // The defender takes the hit first. Everything below reads state after SkillActionCostHP
        // has run, including the defender's m_iCurrentHP.
        kDefenseRoleSkillItem.SkillActionCostHP(iRealDamge, FIGHT_ATTACK_DAMAGE_TYPE.GeneralExternalDamage, kAttackRoleSkillItem, iCurrentTick, kRandom);
        // The counter uses the same formula with roles swapped. The defender's
        // ExternalAttackStrikeBack stands in for attack, and the attacker's defense, PPM
        // reductions and current HP-based scaling apply. It draws a second random roll.
        if (kDefenseRoleSkillItem.ExternalAttackStrikeBack > 0)
        {
            double ExternalDefense1 = kAttackRoleSkillItem.ExternalDefense;
            // The counter is scaled by the defender's m_iCurrentHP as it stands after the hit
            // above, so any HP lost to that hit weakens the counter.
            double dDamage1 = FightHelper.ATTACKPARA1 * (100.0 + kDefenseRoleSkillItem.ExternalAttackStrikeBack) / (100 + ExternalDefense1) * Math.Pow(kDefenseRoleSkillItem.m_iCurrentHP / 4, 0.5);
            int iExternalDamage1 = Math.Max(1000, 10000 + kDefenseRoleSkillItem.ExternalDamagePPM - kAttackRoleSkillItem.ExternalDamageReductionPPM);
            iExternalDamage1 = Math.Min(60000, iExternalDamage1);
            int iGeneralDamage1 = Math.Max(1000, 10000 + kDefenseRoleSkillItem.GeneralDamagePPM - kAttackRoleSkillItem.GeneralDamageReductionPPM);
            iGeneralDamage1 = Math.Min(60000, iGeneralDamage1);
            double dPer1 = iExternalDamage1 / 10000.0 * iGeneralDamage1 / 10000.0;
            // The counter's floor is 10% of the strike-back value, mirroring the floor used for
            // the main hit.
            double dRealDamge1 = Math.Max(dDamage1 * dPer1, kDefenseRoleSkillItem.ExternalAttackStrikeBack * 0.1) * (kRandom.Next(90, 110) / 100.0f);
            int iRealDamge1 = Convert.ToInt32(dRealDamge1);
            // Counter damage goes through SkillEffectCostHP, typed as skill external damage, with
            // the defender as source. No tick or random generator is passed.
            kAttackRoleSkillItem.SkillEffectCostHP(iRealDamge1, FIGHT_ATTACK_DAMAGE_TYPE.SkillExternalDamage, kDefenseRoleSkillItem);
        }
        // Reflection is a share of the main hit in units of 1/10000, based on iRealDamge as
        // computed rather than on anything SkillActionCostHP did. Example: 220 × 3000 × 0.0001 =
        // 66 back to the attacker. It can fire together with the counter.
        if (kDefenseRoleSkillItem.InjuryBackPPM > 0)
        {
            int iRealDamageToAttacker = Convert.ToInt32(iRealDamge * kDefenseRoleSkillItem.InjuryBackPPM * 0.0001);
            kAttackRoleSkillItem.SkillEffectCostHP(iRealDamageToAttacker, FIGHT_ATTACK_DAMAGE_TYPE.SkillExternalDamage, kDefenseRoleSkillItem);
        }
        // Returns the main hit only. Counter and reflected damage are not included.
        return iRealDamge;
    }
    /// <summary>
    /// Internal counterpart of ExecuteGeneralExternalAttack with the same structure, clamps, floor,
    /// random roll and -1 sentinel. Internal attack, defense and PPM fields take the place of the
    /// external ones.
    /// </summary>
    public static int ExecuteGeneralInternalAttack(FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, int iCurrentTick, System.Random kRandom, float DamagePer = 1.0f)
    {
        // DamagePer scales InternalAttack before the zero test, exactly as in the external
        // version.
        double InternalAttack = kAttackRoleSkillItem.InternalAttack * DamagePer;
        if (InternalAttack == 0) return -1;
        double InternalDefense = kDefenseRoleSkillItem.InternalDefense;
        double dDamage = FightHelper.ATTACKPARA1 * (100 + InternalAttack) / (100 + InternalDefense) * Math.Pow(kAttackRoleSkillItem.m_iCurrentHP / 4, 0.5);
        int iInternalDamage = Math.Max(1000, 10000 + kAttackRoleSkillItem.InternalDamagePPM - kDefenseRoleSkillItem.InternalDamageReductionPPM);
        iInternalDamage = Math.Min(60000, iInternalDamage);
        int iGeneralDamage = Math.Max(1000, 10000 + kAttackRoleSkillItem.GeneralDamagePPM - kDefenseRoleSkillItem.GeneralDamageReductionPPM);
        iGeneralDamage = Math.Min(60000, iGeneralDamage);
        double dPer = iInternalDamage / 10000.0 * iGeneralDamage / 10000.0;
        double dRealDamge = Math.Max(dDamage * dPer, InternalAttack * 0.1) * (kRandom.Next(90, 110) / 100.0f);
        int iRealDamge = Convert.ToInt32(dRealDamge);
        // Typed GeneralInternalDamage. The defender's handler receives the tick and generator just
        // as for the external hit.
        kDefenseRoleSkillItem.SkillActionCostHP(iRealDamge, FIGHT_ATTACK_DAMAGE_TYPE.GeneralInternalDamage, kAttackRoleSkillItem, iCurrentTick, kRandom);
        // The counter is driven by InternalAttackStrikeBack and checked against the attacker's
        // InternalDefense. It uses the defender's post-hit HP for scaling.
        if (kDefenseRoleSkillItem.InternalAttackStrikeBack > 0)
        {
            double InternalDefense1 = kAttackRoleSkillItem.InternalDefense;
            double dDamage1 = FightHelper.ATTACKPARA1 * (100.0 + kDefenseRoleSkillItem.InternalAttackStrikeBack) / (100 + InternalDefense1) * Math.Pow(kDefenseRoleSkillItem.m_iCurrentHP / 4, 0.5);
            int iInternalDamage1 = Math.Max(1000, 10000 + kDefenseRoleSkillItem.InternalDamagePPM - kAttackRoleSkillItem.InternalDamageReductionPPM);
            iInternalDamage1 = Math.Min(60000, iInternalDamage1);
            int iGeneralDamage1 = Math.Max(1000, 10000 + kDefenseRoleSkillItem.GeneralDamagePPM - kAttackRoleSkillItem.GeneralDamageReductionPPM);
            iGeneralDamage1 = Math.Min(60000, iGeneralDamage1);
            double dPer1 = iInternalDamage1 / 10000.0 * iGeneralDamage1 / 10000.0;
            double dRealDamge1 = Math.Max(dDamage1 * dPer1, kDefenseRoleSkillItem.InternalAttackStrikeBack * 0.1) * (kRandom.Next(90, 110) / 100.0f);
            int iRealDamge1 = Convert.ToInt32(dRealDamge1);
            // The counter here is typed SkillInternalDamage, matching the reflected damage below.
            kAttackRoleSkillItem.SkillEffectCostHP(iRealDamge1, FIGHT_ATTACK_DAMAGE_TYPE.SkillInternalDamage, kDefenseRoleSkillItem);
        }
        // Reflection uses the same InjuryBackPPM field as the external hit, so one value reflects
        // both kinds of general attack.
        if (kDefenseRoleSkillItem.InjuryBackPPM > 0)
        {
            int iRealDamageToAttacker = Convert.ToInt32(iRealDamge * kDefenseRoleSkillItem.InjuryBackPPM * 0.0001);
            kAttackRoleSkillItem.SkillEffectCostHP(iRealDamageToAttacker, FIGHT_ATTACK_DAMAGE_TYPE.SkillInternalDamage, kDefenseRoleSkillItem);
        }
        return iRealDamge;
    }
    /// <summary>
    /// Applies a skill-driven external hit and returns the damage, or -1 when the pre-multiplier
    /// damage is zero. iSkillDamageRate is in units of 1/10000: 15000 with attack 100, defense 100
    /// and HP 400 gives 1.5 × 22 × 1 × 10 = 330. Unlike the general attacks, it triggers no counter
    /// and no reflection.
    /// </summary>
    public static int ExecuteSkillExternalAttack(int iSkillDamageRate, FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, int iCurrentTick, System.Random kRandom)
    {
        // The stronger of the attacker's two attack stats is used, so a skill hits with that stat
        // whichever defense it faces.
        double InnerAttack = Math.Max(kAttackRoleSkillItem.ExternalAttack, kAttackRoleSkillItem.InternalAttack);
        double ExternalDefense = kDefenseRoleSkillItem.ExternalDefense;
        double dDamage = iSkillDamageRate * 0.0001 * FightHelper.ATTACKPARA1 * (100 + InnerAttack) / (100 + ExternalDefense) * Math.Pow(kAttackRoleSkillItem.m_iCurrentHP / 4, 0.5);
        // The zero test comes after the rate is applied, so a rate of 0 returns -1 before the 10%
        // floor could give it damage.
        if (dDamage == 0) return -1;
        int iExternalDamage = Math.Max(1000, 10000 + kAttackRoleSkillItem.ExternalDamagePPM - kDefenseRoleSkillItem.ExternalDamageReductionPPM);
        iExternalDamage = Math.Min(60000, iExternalDamage);
        // The skill damage multiplier replaces the general one used by the plain attacks, with the
        // same 1000–60000 clamp.
        int iSkillDamage = Math.Max(1000, 10000 + kAttackRoleSkillItem.SkillDamagePPM - kDefenseRoleSkillItem.SkillDamageReductionPPM);
        iSkillDamage = Math.Min(60000, iSkillDamage);
        double dPer = iExternalDamage / 10000.0 * iSkillDamage / 10000.0;
        // The floor is 10% of InnerAttack and ignores the rate. A very low non-zero rate therefore
        // still deals at least a tenth of the attack before the random roll.
        double dRealDamge = Math.Max(dDamage * dPer, InnerAttack * 0.1) * (kRandom.Next(90, 110) / 100.0f);
        int iRealDamge = Convert.ToInt32(dRealDamge);
        // Typed SkillExternalDamage. The defender's handler is called the same way as for plain
        // hits.
        kDefenseRoleSkillItem.SkillActionCostHP(iRealDamge, FIGHT_ATTACK_DAMAGE_TYPE.SkillExternalDamage, kAttackRoleSkillItem, iCurrentTick, kRandom);
        return iRealDamge;
    }
    /// <summary>
    /// Internal counterpart of ExecuteSkillExternalAttack. It keeps the same max-of-both-attacks
    /// rule but checks the defender's InternalDefense and uses the internal damage PPM pair.
    /// </summary>
    public static int ExecuteSkillInternalAttack(int iSkillDamageRate, FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, int iCurrentTick, System.Random kRandom)
    {
        double InnerAttack = Math.Max(kAttackRoleSkillItem.ExternalAttack, kAttackRoleSkillItem.InternalAttack);
        double InternalDefense = kDefenseRoleSkillItem.InternalDefense;
        double dDamage = iSkillDamageRate * 0.0001 * FightHelper.ATTACKPARA1 * (100 + InnerAttack) / (100 + InternalDefense) * Math.Pow(kAttackRoleSkillItem.m_iCurrentHP / 4, 0.5);
        if (dDamage == 0) return -1;
        int iInternalDamage = Math.Max(1000, 10000 + kAttackRoleSkillItem.InternalDamagePPM - kDefenseRoleSkillItem.InternalDamageReductionPPM);
        iInternalDamage = Math.Min(60000, iInternalDamage);
        int iSkillDamage = Math.Max(1000, 10000 + kAttackRoleSkillItem.SkillDamagePPM - kDefenseRoleSkillItem.SkillDamageReductionPPM);
        iSkillDamage = Math.Min(60000, iSkillDamage);
        double dPer = iInternalDamage / 10000.0 * iSkillDamage / 10000.0;
        double dRealDamge = Math.Max(dDamage * dPer, InnerAttack * 0.1) * (kRandom.Next(90, 110) / 100.0f);
        int iRealDamge = Convert.ToInt32(dRealDamge);
        kDefenseRoleSkillItem.SkillActionCostHP(iRealDamge, FIGHT_ATTACK_DAMAGE_TYPE.SkillInternalDamage, kAttackRoleSkillItem, iCurrentTick, kRandom);
        return iRealDamge;
    }
    /// <summary>
    /// For each configured append-action id, this resolves the target skills and applies the action
    /// through ExecuteSkillAppendAction. It returns true if any id reached at least one skill. A
    /// missing config entry or an unsupported target type is logged and leaves that id with no
    /// targets, while the remaining ids are still processed.
    /// </summary>
    public static bool AppendSkillActionSelectedSkillList(FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem, FightRoleSkillPoint kAcitonRoleSkillPoint, FightRoleSkillPoint kTargetRoleSkillPoint, List<FightRoleSkillItem> kSkillActionTargetRoleSkillItemList, List<int> kAppendSkillAction, SKILL_RELEASE_TYPE kReleaseType, int iCurrentTick, System.Random kRandom, long iLogicID)
    {
        // A null or empty id list returns false without touching the generator.
        if (kAppendSkillAction == null) return false;
        if (kAppendSkillAction.Count <= 0) return false;
        bool bResult = false;
        for (int i = 0; i < kAppendSkillAction.Count; i++)
        {
            // A missing config entry is logged and skipped, so one bad id does not stop the
            // others.
            Config_SkillAppendAction_Object kObject = Config_SkillAppendAction.Instance.Get(kAppendSkillAction[i]);
            if (kObject == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失 Config_SkillAppendAction:{0}", kAppendSkillAction[i]));
                continue;
            }
            SKILL_TARGET_TYPE kTargetType = (SKILL_TARGET_TYPE)kObject.iTargetType;
            List<FightRoleSkillItem> kRoleSkillItemList = null;
            FIGHT_SKILL_POS kTagetPos = FIGHT_SKILL_POS.None;
            // The reference zone comes from the acting point when iTargetCamp is 1 and from the
            // target point otherwise. When kAcitonRoleSkillPoint is null it stays None. In that
            // case kTargetRoleSkillPoint must be non-null whenever the camp is not 1.
            if (kAcitonRoleSkillPoint != null)
            {
                kTagetPos = kObject.iTargetCamp == 1 ? kAcitonRoleSkillPoint.m_kSkillPos : kTargetRoleSkillPoint.m_kSkillPos;
            }
            switch (kTargetType)
            {
                // The caller's list is reused as is, so the action sees the same instance the
                // skill itself targeted.
                case SKILL_TARGET_TYPE.InheritSkillTaget:
                    {
                        kRoleSkillItemList = kSkillActionTargetRoleSkillItemList;
                    }
                    break;
                // Always targets the acting skill's own item, whatever iTargetCamp says. This case
                // needs a non-null kAcitonRoleSkillPoint.
                case SKILL_TARGET_TYPE.TargetObject:
                    {
                        kRoleSkillItemList = new List<FightRoleSkillItem>();
                        kRoleSkillItemList.Add(kAcitonRoleSkillPoint.m_kSkillItem);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetObjectZone:
                    {
                        // iTargetCamp 1 selects from the attacker's role; any other value selects
                        // from the defender's. The same rule applies in every case below.
                        FightHelper.GetTargetObjectZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, kTagetPos, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetObjectNearestZone:
                    {
                        FightHelper.GetTargetObjectNearestZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, kTagetPos, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetObjectAndNearestZone:
                    {
                        FightHelper.GetTargetObjectAndNearestZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, kTagetPos, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetObjectAndRandomZone:
                    {
                        FightHelper.GetTargetObjectAndRandomZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, kTagetPos, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.RandomOneZone:
                    {
                        FightHelper.GetRandomOneZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.RandomTwoZone:
                    {
                        FightHelper.GetRandomTwoZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TotalZone:
                    {
                        FightHelper.GetTotalZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetDaZhouTian:
                    {
                        FightHelper.GetTargetZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, FIGHT_SKILL_POS.DaZhouTian, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetXiaoZhouTian:
                    {
                        FightHelper.GetTargetZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, FIGHT_SKILL_POS.XiaoZhouTian, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetDanTian:
                    {
                        FightHelper.GetTargetZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, FIGHT_SKILL_POS.DanTian, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetWayHu:
                    {
                        FightHelper.GetTargetWayRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_WAY.Hu, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetWayLiao:
                    {
                        FightHelper.GetTargetWayRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_WAY.Liao, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetWayDang:
                    {
                        FightHelper.GetTargetWayRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_WAY.Dang, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetWayFu:
                    {
                        FightHelper.GetTargetWayRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_WAY.Fu, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetWayPing:
                    {
                        FightHelper.GetTargetWayRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_WAY.Ping, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetWayLi:
                    {
                        FightHelper.GetTargetWayRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_WAY.Li, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetSectQingCheng:
                    {
                        FightHelper.GetTargetSectRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_SECT.QingCheng, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetSectXiaoYao:
                    {
                        FightHelper.GetTargetSectRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_SECT.XiaoYao, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetSectShaoLin:
                    {
                        FightHelper.GetTargetSectRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_SECT.ShaoLin, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetSectGaiBang:
                    {
                        FightHelper.GetTargetSectRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_SECT.GaiBang, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetSectDaLi:
                    {
                        FightHelper.GetTargetSectRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_SECT.DaLi, out kRoleSkillItemList);
                    }
                    break;
                // There is no TargetSectSanRen case in this switch, unlike
                // AppendEffectSelectedSkillList, so that type lands here. The list stays null and
                // ExecuteSkillAppendAction returns false for this id.
                default:
                    {
                        Common.LoggerLib.Error(string.Format("技能特效目标类型不能配置为{0}", kTargetType));
                    }
                    break;
            }
            // The results are OR-ed, so one id that reached at least one skill makes the whole
            // call return true.
            bResult |= FightHelper.ExecuteSkillAppendAction(kRoleSkillItemList, kObject, kReleaseType, iCurrentTick, iLogicID);
        }
        return bResult;
    }
    /// <summary>
    /// Counterpart of AppendSkillActionSelectedSkillList for skill effects from Config_SkillEffect.
    /// It resolves targets with the same camp and position rules and applies them through
    /// ExecuteSkillEffect. It also supports TargetSectSanRen, and its error log includes the
    /// effect's id.
    /// </summary>
    public static bool AppendEffectSelectedSkillList(FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem, FightRoleSkillPoint kAcitonRoleSkillPoint, FightRoleSkillPoint kTargetRoleSkillPoint, List<FightRoleSkillItem> kSkillActionTargetRoleSkillItemList, List<int> kAppendEffect, SKILL_RELEASE_TYPE kReleaseType, int iCurrentTick, System.Random kRandom, long iLogicID)
    {
        if (kAppendEffect == null) return false;
        if (kAppendEffect.Count <= 0) return false;
        bool bResult = false;
        for (int i = 0; i < kAppendEffect.Count; i++)
        {
            Config_SkillEffect_Object kObject = Config_SkillEffect.Instance.Get(kAppendEffect[i]);
            if (kObject == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失 Config_SkillEffect:{0}", kAppendEffect[i]));
                continue;
            }
            SKILL_TARGET_TYPE kTargetType = (SKILL_TARGET_TYPE)kObject.iTargetType;
            List<FightRoleSkillItem> kRoleSkillItemList = null;
            FIGHT_SKILL_POS kTagetPos = FIGHT_SKILL_POS.None;
            if (kAcitonRoleSkillPoint != null)
            {
                // Same zone rule as for append actions. The acting point's position is used for
                // camp 1, the target point's otherwise, and None when there is no acting point.
                kTagetPos = kObject.iTargetCamp == 1 ? kAcitonRoleSkillPoint.m_kSkillPos : kTargetRoleSkillPoint.m_kSkillPos;
            }
            switch (kTargetType)
            {
                case SKILL_TARGET_TYPE.InheritSkillTaget:
                    {
                        kRoleSkillItemList = kSkillActionTargetRoleSkillItemList;
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetObject:
                    {
                        kRoleSkillItemList = new List<FightRoleSkillItem>();
                        kRoleSkillItemList.Add(kAcitonRoleSkillPoint.m_kSkillItem);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetObjectZone:
                    {
                        FightHelper.GetTargetObjectZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, kTagetPos, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetObjectNearestZone:
                    {
                        FightHelper.GetTargetObjectNearestZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, kTagetPos, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetObjectAndNearestZone:
                    {
                        FightHelper.GetTargetObjectAndNearestZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, kTagetPos, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetObjectAndRandomZone:
                    {
                        FightHelper.GetTargetObjectAndRandomZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, kTagetPos, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.RandomOneZone:
                    {
                        FightHelper.GetRandomOneZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.RandomTwoZone:
                    {
                        FightHelper.GetRandomTwoZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TotalZone:
                    {
                        FightHelper.GetTotalZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetDaZhouTian:
                    {
                        FightHelper.GetTargetZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, FIGHT_SKILL_POS.DaZhouTian, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetXiaoZhouTian:
                    {
                        FightHelper.GetTargetZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, FIGHT_SKILL_POS.XiaoZhouTian, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetDanTian:
                    {
                        FightHelper.GetTargetZoneRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, FIGHT_SKILL_POS.DanTian, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetWayHu:
                    {
                        FightHelper.GetTargetWayRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_WAY.Hu, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetWayLiao:
                    {
                        FightHelper.GetTargetWayRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_WAY.Liao, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetWayDang:
                    {
                        FightHelper.GetTargetWayRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_WAY.Dang, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetWayFu:
                    {
                        FightHelper.GetTargetWayRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_WAY.Fu, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetWayPing:
                    {
                        FightHelper.GetTargetWayRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_WAY.Ping, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetWayLi:
                    {
                        FightHelper.GetTargetWayRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_WAY.Li, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetSectQingCheng:
                    {
                        FightHelper.GetTargetSectRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_SECT.QingCheng, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetSectXiaoYao:
                    {
                        FightHelper.GetTargetSectRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_SECT.XiaoYao, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetSectShaoLin:
                    {
                        FightHelper.GetTargetSectRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_SECT.ShaoLin, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetSectGaiBang:
                    {
                        FightHelper.GetTargetSectRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_SECT.GaiBang, out kRoleSkillItemList);
                    }
                    break;
                case SKILL_TARGET_TYPE.TargetSectDaLi:
                    {
                        FightHelper.GetTargetSectRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_SECT.DaLi, out kRoleSkillItemList);
                    }
                    break;
                // This sect case is present only for effects. The append-action switch sends this
                // target type to its default branch.
                case SKILL_TARGET_TYPE.TargetSectSanRen:
                    {
                        FightHelper.GetTargetSectRoleSkillItem(kObject.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kObject.iTargetMaxCount, kRandom, SKILL_SECT.SanRen, out kRoleSkillItemList);
                    }
                    break;
                default:
                    {
                        Common.LoggerLib.Error(string.Format("{0} 技能特效目标类型不能配置为 {1}", kObject.iID, kTargetType));
                    }
                    break;
            }
            // ExecuteSkillEffect takes iLogicID before iCurrentTick and also takes kRandom.
            // ExecuteSkillAppendAction takes the tick first and no generator, so argument order
            // differs between the two calls.
            bResult |= FightHelper.ExecuteSkillEffect(kRoleSkillItemList, kObject, kReleaseType, iLogicID, iCurrentTick, kRandom);
        }
        return bResult;
    }
    /// <summary>
    /// Hands the effect config to each target's AdditionSkillEffect in list order. It returns false
    /// only for a null or empty list and true otherwise, whatever each target does with the effect.
    /// </summary>
    public static bool ExecuteSkillEffect(List<FightRoleSkillItem> kRoleSkillItemList, Config_SkillEffect_Object kObject, SKILL_RELEASE_TYPE kReleaseType, long iLogicID, int iCurrentTick, System.Random kRandom)
    {
        if (kRoleSkillItemList == null) return false;
        if (kRoleSkillItemList.Count <= 0) return false;
        for (int i = 0; i < kRoleSkillItemList.Count; i++)
        {
            kRoleSkillItemList[i].AdditionSkillEffect(kObject, kReleaseType, iLogicID, iCurrentTick, kRandom);
        }
        return true;
    }
    /// <summary>
    /// Same fan-out as ExecuteSkillEffect but for append actions through AdditionSkillAppendEffect.
    /// No random generator is forwarded to the targets.
    /// </summary>
    public static bool ExecuteSkillAppendAction(List<FightRoleSkillItem> kRoleSkillItemList, Config_SkillAppendAction_Object kObject, SKILL_RELEASE_TYPE kReleaseType, int iCurrentTick, long iLogicID)
    {
        if (kRoleSkillItemList == null) return false;
        if (kRoleSkillItemList.Count <= 0) return false;
        for (int i = 0; i < kRoleSkillItemList.Count; i++)
        {
            kRoleSkillItemList[i].AdditionSkillAppendEffect(kObject, kReleaseType, iLogicID, iCurrentTick);
        }
        return true;
    }
    /// <summary>
    /// Settles one player's exit from a fight. It finds the player's fight role, checks the
    /// battlefield config, and dispatches rank rewards by fight type. Then it clears the player's
    /// fight id and broadcasts ExitFight. Any failed lookup or check logs and returns false before
    /// the id is cleared or the event is sent.
    /// </summary>
    public static bool ExcuteExitFight(UserAsset kUserAsset, FightInstance kFightInstance)
    {
        FightRoleItem kFightRoleItem;
        // The player is matched by m_iRoleID. Without an entry in the fight's role dictionary,
        // nothing is settled.
        if (!kFightInstance.m_kRoleItemDict.TryGetValue(kUserAsset.m_iRoleID, out kFightRoleItem))
        {
            Common.LoggerLib.Error(string.Format("找不到对应战斗角色{0}", kUserAsset.m_iRoleID));
            return false;
        }
        Config_BattleFields_Object kFiled = Config_BattleFields.Instance.Get(kFightInstance.m_iBattleID);
        if (kFiled == null)
        {
            Common.LoggerLib.Error(string.Format("配置缺失 Config_BattleFields:{0}", kFightInstance.m_iBattleID));
            return false;
        }
        // m_iRank is 1-based and indexes kRankRewardList at m_iRank - 1, so a list of 4 rewards
        // supports ranks 1 to 4. This check runs for every fight type, including Guide, which uses
        // no reward. A rank below 1 would index before the list start.
        if (kFiled.kRankRewardList.Count < kFightRoleItem.m_iRank)
        {
            Common.LoggerLib.Error(string.Format("配置错误 Config_BattleFields:{0}奖励长度小于最大人数", kFightInstance.m_iBattleID));
            return false;
        }
        // Fight types without a case, like Guide, give no reward but still reach the reset and
        // broadcast below.
        switch ((FIGHT_TYPE)kFiled.iType)
        {
            case FIGHT_TYPE.ScoreRace:
                {
                    // Rank 1 takes kRankRewardList[0]. The score-race rewards, achievements and
                    // career updates run in this order. The career helper also receives the number
                    // of roles in the fight.
                    ScoreRaceHelper.ExcuteExitScoreRace(kUserAsset, kFightInstance, kFightRoleItem, kFiled.kRankRewardList[kFightRoleItem.m_iRank - 1]);
                    AchievementHelper.ExcuteExitScoreRace(kUserAsset, kFightRoleItem);
                    CareerHelper.ExcuteExitScoreRace(kUserAsset, kFightRoleItem, kFightInstance.m_kRoleItemDict.Count);
                }
                break;
            case FIGHT_TYPE.PVE:
                {
                    PVEHelper.ExcuteExitPVE(kUserAsset, kFightRoleItem, kFiled.kRankRewardList[kFightRoleItem.m_iRank - 1]);
                }
                break;
            case FIGHT_TYPE.Guide:
                break;
        }
        // Clearing the fight id happens only after a successful settlement, so an early return
        // above leaves the player still bound to the fight.
        kUserAsset.m_iFightLogicID = 0;
        // Listeners receive the battlefield id as the only element of the argument array.
        Common.EventLib.Broadcast(FightEvent.ExitFight, new object[] { kFightInstance.m_iBattleID });
        return true;
    }
}
