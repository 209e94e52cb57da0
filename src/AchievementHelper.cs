/*
 * Tracks each player's achievement progress against the condition configs and grants their
 * rewards. InitTypeDict groups every condition config by its condition type into one static
 * dictionary. Every handler reads that dictionary, so InitTypeDict must run before any of them.
 * Each handler picks the configs of one type that match a game event and passes them to
 * AddCompleteAchievement. That method finds or creates the player's item, raises ReachCount and
 * broadcasts an update; on the step that reaches the target it stamps the time and cascades into
 * the active-level and point-count handlers. Claiming takes two passes: CheckAcceptAchievement
 * validates a whole list, then ExcuteAcceptAchievement grants each item's reward pairs and marks
 * it claimed.
 */
using System.Collections.Generic;
using Protocol;

public static class AchievementHelper
{
    #region 数据
    /// <summary>
    /// Condition configs grouped by their iConditionType cast to AchievementType. It stays null
    /// until InitTypeDict runs, and the handlers below use it without a null check, so calling one
    /// earlier throws NullReferenceException.
    /// </summary>
    static Dictionary<AchievementType, List<Config_AchievementCondition_Object>> m_kAchiConditionTypeDict;

    #endregion
    /// <summary>
    /// Builds a new dictionary each time, so a second call replaces the old grouping instead of
    /// appending duplicates. List order follows the enumeration order of m_kAllObject.Values.
    /// </summary>
    public static void InitTypeDict()
    {
        m_kAchiConditionTypeDict = new Dictionary<AchievementType, List<Config_AchievementCondition_Object>>();
        foreach (var kValue in Config_AchievementCondition.Instance.m_kAllObject.Values)
        {
            List<Config_AchievementCondition_Object> kList;

            // The first config of a type creates that type's list and later ones of the same type
            // are appended, so two configs sharing a type end up in one two-element list.
            if (!m_kAchiConditionTypeDict.TryGetValue((AchievementType)kValue.iConditionType, out kList))
            {
                kList = new List<Config_AchievementCondition_Object>();
                kList.Add(kValue);
                m_kAchiConditionTypeDict.Add((AchievementType)kValue.iConditionType, kList);
            }
            else
            {
                kList.Add(kValue);
            }
        }
    }
    /// <summary>
    /// 增加成就项,没有则新增
    /// </summary>
    static public bool TryGetAchievementItem(UserAsset kUserAsset, int iConfigID, out ST_ROLE_ACHIEVEMENT_ITEM kAchievementItem)
    {
        // Linear search by ConfigID in which the first match wins, so if a ConfigID appeared
        // twice, later copies would never be returned.
        for (int i = 0; i < kUserAsset.m_kRoleDetailedData.RoleAchievementItemList.Count; i++)
        {
            kAchievementItem = kUserAsset.m_kRoleDetailedData.RoleAchievementItemList[i];
            if (kUserAsset.m_kRoleDetailedData.RoleAchievementItemList[i].ConfigID == iConfigID)
            {
                kAchievementItem = kUserAsset.m_kRoleDetailedData.RoleAchievementItemList[i];
                return true;
            }
        }
        // With no match, a new item carrying only this ConfigID is appended to the player's list
        // and returned. This is why every path returns true, and why a later lookup for the same
        // ID finds the item.
        kAchievementItem = new ST_ROLE_ACHIEVEMENT_ITEM();
        kAchievementItem.ConfigID = iConfigID;
        kUserAsset.m_kRoleDetailedData.RoleAchievementItemList.Add(kAchievementItem);
        return true;
    }
    /// <summary>
    /// 完成一个具体项
    /// </summary>
    public static void AddCompleteAchievement(UserAsset kUserAsset, Config_AchievementCondition_Object kObject, int iCount, bool bOverride = false)
    {
        // The player's item is keyed by the config's iID and is created here if it does not exist
        // yet.
        if (!TryGetAchievementItem(kUserAsset, kObject.iID, out var kAchievementItem))
            return;

        //判断是否已经满足了
        if (kAchievementItem.ReachCount >= kObject.iReachCount)
            return;
        // iChangeAdd is the amount actually applied; the completion test below subtracts it to
        // recover the count from before this call.
        int iChangeAdd;

        // Override mode treats iCount as a best-so-far value and only ever raises the count: with
        // ReachCount 3, iCount 5 adds 2 and iCount 2 adds 0. Normal mode adds iCount as a plain
        // increment.
        if (bOverride)
        {
            iChangeAdd = System.Math.Max(kAchievementItem.ReachCount, iCount) - kAchievementItem.ReachCount;
        }
        else
        {
            iChangeAdd = iCount;
        }
        kAchievementItem.ReachCount += iChangeAdd;

        // The update event fires on every call that gets past the target check, including override
        // calls whose change is 0.
        Common.EventLib.Broadcast(UserAsset_Event.UpdateAchievement, kAchievementItem);

        // Only the call that crosses the target counts as completion. For example, with target 10,
        // count 8 and an add of 3, the new count is 11 and the old one 8, so it fires once; later
        // calls return at the target check above.
        if (kAchievementItem.ReachCount >= kObject.iReachCount && kAchievementItem.ReachCount - iChangeAdd < kObject.iReachCount)//成就完成了
        {
            kAchievementItem.TickTime = Common.TimerManager.Instance.Tick;
            Common.EventLib.Broadcast(UserAsset_Event.GatherAchievement, kAchievementItem);
            // Completing one achievement feeds other handlers: the config's iLevel goes to the
            // active-level type and its iPoint to the point-count type, and those calls can
            // complete further items in turn. An item already at its target returns early, which
            // ends the chain there.
            ExcuteAccumulateActiveAchievement(kUserAsset, kObject.iLevel);
            ExcuteAchievementPointCount(kUserAsset, kObject.iPoint);
        }
    }
    /// <summary>
    /// 逻辑校验
    /// </summary>
    static public bool CheckAcceptAchievement(UserAsset kUserAsset, Google.Protobuf.Collections.RepeatedField<int> kAchieveList)
    {
        // Stops at the first failing ID and returns false, so nothing is granted unless the whole
        // list passes. An empty list returns true.
        for (int i = 0; i < kAchieveList.Count; i++)
        {
            // The config lookup comes before the item lookup, so an ID with no config is rejected
            // without leaving an item behind.
            Config_AchievementCondition_Object kObject = Config_AchievementCondition.Instance.Get(kAchieveList[i]);
            if (kObject == null)
            {
                Common.LoggerLib.Error($"配置缺失 Config_AchievementCondition:{kAchieveList[i]}");
                return false;
            }
            // TryGetAchievementItem creates missing items, so this check never fails.
            if (!TryGetAchievementItem(kUserAsset, kAchieveList[i], out var kAchievementItem))
            {
                Common.LoggerLib.Error($"申请的成就不存在{kAchieveList[i]}");
                return false;
            }
            // A duplicated ID passes this test each time it appears, because nothing is marked
            // claimed until ExcuteAcceptAchievement runs.
            if (kAchievementItem.IsAcceptReward)
            {
                Common.LoggerLib.Error($"申请的成就已领取{kAchieveList[i]}");
                return false;
            }
            // For a configured ID with no item yet, the lookup above has just added one, and that
            // item stays in the list even when this test rejects it.
            if (kAchievementItem.ReachCount < kObject.iReachCount)
            {
                Common.LoggerLib.Error($"申请的成就未满足条件{kAchieveList[i]}");
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// 执行申请
    /// </summary>
    static public bool ExcuteAcceptAchievement(UserAsset kUserAsset, Google.Protobuf.Collections.RepeatedField<int> kAchieveList)
    {
        // Items already claimed, including IDs repeated in the list, are skipped here.
        for (int i = 0; i < kAchieveList.Count; i++)
        {
            if (!TryGetAchievementItem(kUserAsset, kAchieveList[i], out var kAchievementItem))
                continue;
            if (kAchievementItem.IsAcceptReward)
                continue;
            // Unlike the check pass, a missing config is skipped here without logging.
            Config_AchievementCondition_Object kObject = Config_AchievementCondition.Instance.Get(kAchieveList[i]);
            if (kObject == null) continue;
            // kReachReward is read as a flat list of (asset ID, count) pairs: [101, 5, 102, 1]
            // grants 5 of asset 101 and 1 of asset 102.
            var kAssetList = kObject.kReachReward;

            // An odd-length list is logged and skipped without setting IsAcceptReward, so the item
            // stays claimable.
            if (kAssetList.Count % 2 != 0)
            {
                Common.LoggerLib.Error($"Config_AchievementCondition {kAchievementItem.ConfigID} 配置错误");
                continue;
            }
            // An empty reward list grants nothing, but the item is still marked claimed below.
            if (kAssetList.Count != 0)
            {
                for (int k = 0; k < kAssetList.Count; k += 2)
                {
                    AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kAssetList[k], kAssetList[k + 1]);
                }
            }
            // Set only after all of this item's grants, then broadcast with the same update event
            // that reports progress.
            kAchievementItem.IsAcceptReward = true;
            Common.EventLib.Broadcast(UserAsset_Event.UpdateAchievement, kAchievementItem);
        }
        // Returns true even when entries were skipped; rejections are reported only by
        // CheckAcceptAchievement.
        return true;
    }
    #region 各种成就的处理
    /// <summary>
    /// Adds 1 to every AccumulateActiveAchievement config whose iCondition1 equals the given level.
    /// AddCompleteAchievement calls this with the iLevel of the config it just completed.
    /// </summary>
    static public void ExcuteAccumulateActiveAchievement(UserAsset kUserAsset, int iLevel)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.AccumulateActiveAchievement, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (kObject.iCondition1 != iLevel)
                continue;
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }
    /// <summary>
    /// Adds 1 to every RoleLevel config whose iCondition1 is at most the new level: at level 10,
    /// configs with 5 and 10 qualify and one with 12 does not. Each call adds 1 again until an item
    /// reaches its target.
    /// </summary>
    static public void ExcuteUserLevelUp(UserAsset kUserAsset, int iLevel)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.RoleLevel, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (kObject.iCondition1 > iLevel)
                continue;
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    /// <summary>
    /// Adds the whole point amount to every AchievementPointCount config, with no per-config
    /// filter.
    /// </summary>
    static public void ExcuteAchievementPointCount(UserAsset kUserAsset, int iPointCount)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.AchievementPointCount, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            AddCompleteAchievement(kUserAsset, kObject, iPointCount);
        }
    }
    /// <summary>
    /// Counts only single additions of the asset named by iCondition1 that are at least
    /// iCondition2, then adds the full amount. With iCondition2 at 10, adding 5 is ignored and
    /// adding 12 adds 12.
    /// </summary>
    static public void ExcuteAddRoleAssetItem(UserAsset kUserAsset, int iConfigID, int iAddCount)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.AccumulateRewardAsset, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (kObject.iCondition1 != iConfigID)
                continue;
            if (kObject.iCondition2 > iAddCount)
                continue;

            AddCompleteAchievement(kUserAsset, kObject, iAddCount);
        }
    }
    /// <summary>
    /// Adds 1 to every AccumulateLoginTime config per call, so what gets counted depends on when
    /// callers invoke it.
    /// </summary>
    static public void ExcuteAccumulateLoginTime(UserAsset kUserAsset)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.AccumulateLoginTime, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }
    /// <summary>
    /// Works the same way as the login-time handler, but for AccumulateLoginDate configs.
    /// </summary>
    static public void ExcuteAccumulateLoginDate(UserAsset kUserAsset)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.AccumulateLoginDate, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }
    static public void ExcuteStreakLoginDate(UserAsset kUserAsset)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.StreakLoginDate, out var kList))
            return;
        // Counts how many adjacent entries in LoginDateList differ by exactly 1, starting from 1
        // when the list is non-empty. For example, [10, 9, 8, 5, 4] gives 3. Counting stops at
        // the first gap, and the list is assumed to be newest first.
        int iStreak = 0;
        if (kUserAsset.m_kRoleDetailedData.LoginDateList.Count > 0)
            iStreak = 1;
        for (int i = 1; i < kUserAsset.m_kRoleDetailedData.LoginDateList.Count; i++)
        {
            if (kUserAsset.m_kRoleDetailedData.LoginDateList[i - 1] - kUserAsset.m_kRoleDetailedData.LoginDateList[i] == 1)
            {
                iStreak += 1;
            }
            else
            {
                break;
            }
        }

        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            // Override mode keeps the best streak, so a later, shorter streak never lowers
            // progress.
            AddCompleteAchievement(kUserAsset, kObject, iStreak, true);
        }
    }
    /// <summary>
    /// Runs every race-related handler against one FightRoleItem, with ExcuteScoreRaceRank last. A
    /// completion inside any handler can cascade into other types before the next handler starts.
    /// </summary>
    static public void ExcuteExitScoreRace(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        ExcuteRankMaxHP(kUserAsset, kRoleItem);
        ExcuteSameShopSkill(kUserAsset, kRoleItem);
        ExcuteWinningRoundStreak(kUserAsset, kRoleItem);
        ExcuteRankStreak(kUserAsset, kRoleItem);

        ExcuteComposeSkillStarLevel(kUserAsset, kRoleItem);
        ExcuteRankWining(kUserAsset, kRoleItem);
        ExcuteFightCount(kUserAsset, kRoleItem);
        ExcutePaySkillQuality(kUserAsset, kRoleItem);
        ExcuteActivationFate(kUserAsset, kRoleItem);
        ExcuteRankMinFate(kUserAsset, kRoleItem);
        ExcuteUseFateConfig(kUserAsset, kRoleItem);
        ExcuteRankMinHp(kUserAsset, kRoleItem);
        ExcuteCurrentFirstFallHPRank(kUserAsset, kRoleItem);
        ExcuteCurrentFirstFallSkill(kUserAsset, kRoleItem);
        ExcuteFinalFirstFallSkillRank(kUserAsset, kRoleItem);
        ExcuteScoreRaceRank(kUserAsset, kRoleItem);
    }

    /// <summary>
    /// Needs m_iRank no greater than iCondition2 and an HP percent of at least iCondition1. The
    /// percent uses integer division, so 45 of 60 HP gives 4500 / 60 = 75.
    /// </summary>
    static void ExcuteRankMaxHP(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_RankMaxHp, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (kRoleItem.m_iRank > kObject.iCondition2)
                continue;
            if (kRoleItem.m_iCurrentHP * 100 / kRoleItem.m_iMaxHP < kObject.iCondition1)
                continue;

            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }
    /// <summary>
    /// Needs m_iMaxSameShopSkillCount of at least iCondition1; each qualifying race adds 1.
    /// </summary>
    static void ExcuteSameShopSkill(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_SameShopSkill, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (kRoleItem.m_iMaxSameShopSkillCount < kObject.iCondition1)
                continue;

            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }
    /// <summary>
    /// Override mode with the race's max win streak keeps the best value seen across races.
    /// </summary>
    static void ExcuteWinningRoundStreak(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_WinningRoundStreak, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            AddCompleteAchievement(kUserAsset, kObject, kRoleItem.m_iMaxWinStreak, true);
        }
    }
    /// <summary>
    /// Each config has its own rank threshold, so the trailing run of records is recounted for
    /// every config.
    /// </summary>
    static void ExcuteRankStreak(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_RankStreak, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            int iCount = 0;
            // Walks ScoreRaceRecordItemList from its last entry backwards and counts entries whose
            // Rank is no greater than iCondition1, stopping at the first that exceeds it. Ranks
            // [1, 5, 2, 3] with iCondition1 at 3 give 2.
            for (int k = kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList.Count - 1; k >= 0; k--)//添加之前的
            {
                if (kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList[k].Rank > kObject.iCondition1)
                    break;

                iCount += 1;
            }
            // Override keeps the longest run seen so far.
            AddCompleteAchievement(kUserAsset, kObject, iCount, true);
        }
    }
    static void ExcuteComposeSkillStarLevel(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_ComposeSkillStarLevel, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            // The key packs both conditions as iCondition1 * 100 + iCondition2, so 3 and 2 look up
            // 302. A missing key skips the config; a found one adds its stored count.
            if (!kRoleItem.m_kComposeStarLevelDict.TryGetValue(kObject.iCondition1 * 100 + kObject.iCondition2, out var iCount))
                continue;

            AddCompleteAchievement(kUserAsset, kObject, iCount);
        }
    }
    /// <summary>
    /// Adds 1 when m_iRank is no greater than iCondition1.
    /// </summary>
    static void ExcuteRankWining(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_RankWining, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (kRoleItem.m_iRank > kObject.iCondition1)
                continue;

            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }
    /// <summary>
    /// Adds 1 to every ScoreRace_FightCount config for each race, with no condition.
    /// </summary>
    static void ExcuteFightCount(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_FightCount, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }
    /// <summary>
    /// Uses iCondition1 as the key into m_kPayQualitySkillDict and adds that entry's count.
    /// </summary>
    static void ExcutePaySkillQuality(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_PaySkillQuality, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (!kRoleItem.m_kPayQualitySkillDict.TryGetValue(kObject.iCondition1, out var iCount))
                continue;

            AddCompleteAchievement(kUserAsset, kObject, iCount);
        }
    }
    /// <summary>
    /// Needs m_iMaxActivationFateCount of at least iCondition1.
    /// </summary>
    static void ExcuteActivationFate(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_ActivationFate, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (kRoleItem.m_iMaxActivationFateCount < kObject.iCondition1)
                continue;

            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    /// <summary>
    /// Reverses the activation test above: needs m_iRank no greater than iCondition2 and
    /// m_iMaxActivationFateCount at most iCondition1.
    /// </summary>
    static void ExcuteRankMinFate(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_RankMinFate, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (kRoleItem.m_iRank > kObject.iCondition2)
                continue;
            if (kRoleItem.m_iMaxActivationFateCount > kObject.iCondition1)
                continue;

            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    /// <summary>
    /// Adds 1 when m_kUseFateDict has iCondition1 as a key; the stored value is not read.
    /// </summary>
    static void ExcuteUseFateConfig(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_UseFateConfig, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (!kRoleItem.m_kUseFateDict.ContainsKey(kObject.iCondition1))
                continue;

            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }
    /// <summary>
    /// Works like ExcuteRankMaxHP with the HP test reversed: the integer percent must be at most
    /// iCondition1, so 10 of 100 HP, which gives 10, passes a limit of 10.
    /// </summary>
    static void ExcuteRankMinHp(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_RankMinHp, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (kRoleItem.m_iRank > kObject.iCondition2)
                continue;
            if (kRoleItem.m_iCurrentHP * 100 / kRoleItem.m_iMaxHP > kObject.iCondition1)
                continue;

            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    /// <summary>
    /// Unlike the rank tests above, m_iRank must equal iCondition2 exactly; then
    /// m_iCurrentFirstFallHp must be at least iCondition1.
    /// </summary>
    static void ExcuteCurrentFirstFallHPRank(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_CurrentFallHPRank, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (kRoleItem.m_iRank != kObject.iCondition2)
                continue;
            if (kRoleItem.m_iCurrentFirstFallHp < kObject.iCondition1)
                continue;

            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }

    /// <summary>
    /// Needs m_iRank exactly iCondition2 and m_iCurrentFirstFallSkillCount of at least iCondition1.
    /// </summary>
    static void ExcuteCurrentFirstFallSkill(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_CurrentFallSkillCountRank, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (kRoleItem.m_iRank != kObject.iCondition2)
                continue;
            if (kRoleItem.m_iCurrentFirstFallSkillCount < kObject.iCondition1)
                continue;

            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }
    /// <summary>
    /// Needs m_iRank exactly iCondition2 and m_iFinalFirstFallSkillCount of at least iCondition1.
    /// </summary>
    static void ExcuteFinalFirstFallSkillRank(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_FinalFallSkillCountRank, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;
            if (kRoleItem.m_iRank != kObject.iCondition2)
                continue;
            if (kRoleItem.m_iFinalFirstFallSkillCount < kObject.iCondition1)
                continue;

            AddCompleteAchievement(kUserAsset, kObject, 1);
        }
    }


    /// <summary>
    /// Reads the player's stored ScoreRaceRank and looks up its Config_ScoreRaceRank entry. That
    /// entry's iID goes to every ScoreRace_ScoreRaceRank config in override mode, so progress holds
    /// the highest iID reached.
    /// </summary>
    static void ExcuteScoreRaceRank(UserAsset kUserAsset, FightRoleItem kRoleItem)
    {
        int iOldRank = kUserAsset.ScoreRaceRank;

        Config_ScoreRaceRank_Object kScoreRaceRank = Config_ScoreRaceRank.Instance.Get(iOldRank);
        if (!m_kAchiConditionTypeDict.TryGetValue(AchievementType.ScoreRace_ScoreRaceRank, out var kList))
            return;
        for (int i = 0; i < kList.Count; ++i)
        {
            Config_AchievementCondition_Object kObject = kList[i];
            if (kObject == null)
                continue;

            AddCompleteAchievement(kUserAsset, kObject, kScoreRaceRank.iID, true);
        }
    }
    #endregion
}
/// <summary>
/// Pairs a condition config with progress counters kept as long; CheckComplete compares the two,
/// and its getter throws NullReferenceException if kObject is unset.
/// </summary>
public class Achievement_Child_Item
{
    public Config_AchievementCondition_Object kObject;
    public long iReachCount;//已经满足的次数
    public long iGatherTickTime;//领取的时间戳
    /// <summary>
    /// True once iReachCount reaches kObject.iReachCount: with a target of 5, a count of 5 is
    /// complete and 4 is not.
    /// </summary>
    public bool CheckComplete
    {
        get
        {
            return kObject.iReachCount <= iReachCount;
        }
    }
    public bool IsAcceptReward;//是否领取了
    public Achievement_Child_Item()
    {

    }
}
