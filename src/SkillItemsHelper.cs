/*
 * Keeps a player's skill cards in a UserAsset in step across three collections: the flat
 * SkillItemList, a dictionary keyed by logical ID and a dictionary of lists keyed by config ID.
 * Each add or removal in this class updates all three. Most operations come as a pair: a Check
 * method that validates ownership, config and currency without changing anything, and an Excute
 * method that applies the change and relies on the Check having passed. Refunds for levels and
 * stages are computed by the Preview helpers and paid out as skill pieces through
 * AssetItemsHelper, and changes are announced through Common.EventLib broadcasts.
 */
using System.Collections.Generic;

public static class SkillItemsHelper
{
    public static readonly int m_iMaxSkillList = 200;
    // 最大重生状态
    public static readonly int m_iSkillMaxStage = 5;
    // 重生价格
    public static readonly int m_iSkillResolveCost_Glod = 50;
    /// <summary>
    /// Diamond counterpart of the gold cost above. Resolve type 0 charges gold and type 1 charges
    /// diamonds.
    /// </summary>
    public static readonly int m_iSkillResolveCost_Diamond = 5;
    // 重生必定暴击概率
    public static readonly int m_iSkillResolveDouble = 40;
    // 技能分解折扣
    public static readonly float m_iSkillResolveDisCount = 0.8f;
    // 木卡的边界
    public static readonly int m_iWoodSkillConfigId = 1000000;

    // Stage 重置数值
    public static int PreviewResetStageCounts(Protocol.ST_ROLE_SKILL_ITEM kSkillItem)
    {
        // Stage refund is (Stage + 1) * iResolveCount, so a card with Stage 2 and iResolveCount 10
        // yields 30.
        Config_Skill_Object config = Config_Skill.Instance.Get(kSkillItem.ConfigID);
        if (config == null)
        {
            Common.LoggerLib.Error($"Config_Skill_Object 配置缺失 {kSkillItem.ConfigID}");
            // A missing config is logged and yields 0, so callers that add this to a level refund
            // still get a usable sum.
            return 0;
        }
        return (kSkillItem.Stage + 1) * config.iResolveCount;
    }

    // Level 重置数值
    public static int PreviewResetLevelCounts(Protocol.ST_ROLE_SKILL_ITEM kSkillItem)
    {
        // Starts from the raw Exp held toward the next level, which is refunded in full with no
        // discount.
        int iDecomposeExp = kSkillItem.Exp;
        int iLevel = kSkillItem.Level;
        // Walks levels Level-1 down to 0 and adds 80% of each level's iMaxExp, truncated per
        // level. Example: Level 2, Exp 30, iMaxExp 100 at level 0 and 200 at level 1 gives 30 +
        // 160 + 80 = 270.
        while (iLevel > 0)
        {
            -- iLevel;
            Config_SkillLevelUp_Object skilllvSkillLevelUpbj = Config_SkillLevelUp.Instance.Get(iLevel);
            if (skilllvSkillLevelUpbj == null)
            {
                Common.LoggerLib.Error($"配置缺失 Config_SkillLevelUp{iLevel}");
                // On a missing level config the sum gathered so far is returned, not zero.
                return iDecomposeExp;
            }

            iDecomposeExp += (int)(skilllvSkillLevelUpbj.iMaxExp * m_iSkillResolveDisCount);
        }
        return iDecomposeExp;
    }
    public static int GetResolveBaseCounts(Protocol.ST_ROLE_SKILL_ITEM kSkillItem, int iCostType)
    {
        // The multiplier is cost type + 1, so gold (0) keeps the sum and diamond (1) doubles it.
        // Example: 270 + 30 = 300 for gold, 600 for diamond.
        return (PreviewResetLevelCounts(kSkillItem) + PreviewResetStageCounts(kSkillItem)) * (iCostType + 1);
    }

    // 组合技潜规则，是否必须激活这张卡牌才能激活组合技
    public static bool CheckIsSkillGroupImportant(UserAsset kUserAsset, List<int> kGroup, int iSkillID)
    {
        // Returns true only when iSkillID is in the group and every other member config is already
        // owned, meaning this card is the one still needed to complete the group. An empty group
        // gives false, and a group without iSkillID is logged as a config error.
        if (kGroup == null || kGroup.Count <= 0) 
        {
            return false;
        }

        if (!kGroup.Contains(iSkillID))
        {
            Common.LoggerLib.Error($"配置错误 Config_SkillGroup:{iSkillID}kGroup1 不包含技能{iSkillID}");
            return false;
        }

        for (int i = 0; i < kGroup.Count; i++)
        {
            if (kGroup[i] == iSkillID)
            {
                continue;
            }
            if (!CheckIsSkillItemOwn(kUserAsset, kGroup[i]))
            {
                return false;
            }
        }
        return true;
    }

    public static bool CheckIsSkillItemOwn(UserAsset kUserAsset, int iConfigID)
    {
        // Ownership is presence of the config ID as a key.
        return kUserAsset.m_kConfigSkillItemDict.ContainsKey(iConfigID);
    }

    public static bool TryGetRoleSkillItem(UserAsset kUserAsset, long iLogicID, out Protocol.ST_ROLE_SKILL_ITEM kOutSkillItem)
    {
        return kUserAsset.m_kLogicSkillItemDict.TryGetValue(iLogicID, out kOutSkillItem);
    }

    // 抽卡逻辑
    public static Protocol.ST_ROLE_SKILL_ITEM ExcuteLotteryDrawSkillItem(UserAsset kUserAsset, int iConfigID)
    {
        // The generator is incremented before use, so each new card takes the next value.
        kUserAsset.m_kRoleDetailedData.SkillLogicIDGenerater++;
        Protocol.ST_ROLE_SKILL_ITEM kSkillItem = new()
        {
            LogicID = kUserAsset.m_kRoleDetailedData.SkillLogicIDGenerater,
            ConfigID = iConfigID,
            IsLock = iConfigID < m_iWoodSkillConfigId,//木卡默认加锁
            Stage = 0,
            Level = 0,
            Exp = 0
        };
        // The card joins all three collections. The by-config list is created when the first card
        // of that config arrives.
        kUserAsset.m_kRoleDetailedData.SkillItemList.Add(kSkillItem);
        kUserAsset.m_kLogicSkillItemDict.Add(kSkillItem.LogicID, kSkillItem);
        if (!kUserAsset.m_kConfigSkillItemDict.TryGetValue(kSkillItem.ConfigID, out List<Protocol.ST_ROLE_SKILL_ITEM> kRoleSkillItemList))
        {
            kRoleSkillItemList = new List<Protocol.ST_ROLE_SKILL_ITEM>();
            kUserAsset.m_kConfigSkillItemDict.Add(kSkillItem.ConfigID, kRoleSkillItemList);
        }
        kRoleSkillItemList.Add(kSkillItem);

        // 技能数据更新
        Common.EventLib.Broadcast(UserHelper_Event.GetSkillAssetItem, iConfigID);
        return kSkillItem;
    }

    // 经验提升或者等级提升都会触发一次
    public static bool CheckUpdateSkillItemExp(UserAsset kUserAsset, long iLogicID, int iExp)
    {
        // Requires iExp skill pieces, an existing card and a level-up config for the card's
        // current level.
        if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, AssetItemsHelper.m_iSkillPieces, iExp, true))
        {
            return false;
        }

        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out Protocol.ST_ROLE_SKILL_ITEM kSkillItem))
        {
            return false;
        }
        var skilllLevelUpConfig = Config_SkillLevelUp.Instance.Get(kSkillItem.Level);
        if (skilllLevelUpConfig == null)
        {
            return false;
        }

        return true;
    }

    public static bool ExcuteUpdateSkillItemExp(UserAsset kUserAsset, long iLogicID, int iExp)
    {
        // Pieces are not rechecked here. The caller runs CheckUpdateSkillItemExp first.
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out Protocol.ST_ROLE_SKILL_ITEM kSkillItem))
        {
            return false;
        }

        AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iSkillPieces, iExp);
        ExcuteAddSkillExp(kSkillItem, iExp);
        return true;
    }
    
    /// <summary>
    /// Adds exp, then levels up while Exp reaches the current level's iMaxExp, carrying the
    /// remainder. The recursive call with 0 repeats this until Exp is below the threshold or no
    /// config exists for the level. Example: Level 0, Exp 80, add 150, iMaxExp 100 then 120 gives
    /// Level 1 with 130, then Level 2 with 10.
    /// </summary>
    private static void ExcuteAddSkillExp(Protocol.ST_ROLE_SKILL_ITEM kSkillItem, int iExp)
    {
        kSkillItem.Exp += iExp;
        var skilllLevelUpConfig = Config_SkillLevelUp.Instance.Get(kSkillItem.Level);
        if (skilllLevelUpConfig == null)
        {
            return;
        }

        if (kSkillItem.Exp < skilllLevelUpConfig.iMaxExp)
        {
            return;
        }
        kSkillItem.Level++;
        kSkillItem.Exp -= skilllLevelUpConfig.iMaxExp;
        ExcuteAddSkillExp(kSkillItem, 0);  // 自动升级下一级
    }

    // 提升等级满级经验值
    public static bool CheckUpdateSkillItemLevel(UserAsset kUserAsset, long iLogicID)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out Protocol.ST_ROLE_SKILL_ITEM kSkillItem))
        {
            return false;
        }

        var skilllLevelUpConfig = Config_SkillLevelUp.Instance.Get(kSkillItem.Level);

        if (skilllLevelUpConfig == null)
        {
            return false;
        }

        // The cost is the gap to fill the current level: iMaxExp 100 and Exp 30 need 70 pieces.
        if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, AssetItemsHelper.m_iSkillPieces, skilllLevelUpConfig.iMaxExp - kSkillItem.Exp, true))
        {
            return false;
        }

        return true;
    }

    // 经验提升成功后会触发一次等级提升
    public static bool ExcuteUpdateSkillItemLevel(UserAsset kUserAsset, long iLogicID)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out Protocol.ST_ROLE_SKILL_ITEM kSkillItem))
        {
            return false;
        }

        var skilllLevelUpConfig = Config_SkillLevelUp.Instance.Get(kSkillItem.Level);

        if (skilllLevelUpConfig == null)
        {
            return false;
        }
        
        // Pays exactly the gap and adds the same amount as exp, so ExcuteAddSkillExp crosses the
        // threshold and raises the level at least once.
        AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iSkillPieces, skilllLevelUpConfig.iMaxExp - kSkillItem.Exp);
        ExcuteAddSkillExp(kSkillItem, skilllLevelUpConfig.iMaxExp - kSkillItem.Exp);

        // Broadcast after the change, carrying the new Level and the leftover Exp.
        Common.EventLib.Broadcast(SkillItemsHelper_Event.SkillLevelUp, kSkillItem.LogicID, kSkillItem.Level, kSkillItem.Exp);
        return true;
    }

    // iLogicID 技能被升级
    // Google.Protobuf.Collections.RepeatedField<long> kMatSkillLogicID 材料，会被吃掉
    public static bool CheckUpdateSkillItemStage(UserAsset kUserAsset, long iLogicID, Google.Protobuf.Collections.RepeatedField<long> kMatSkillLogicID)
    {
        // The material list must be non-empty and must not contain the target itself.
        if (kMatSkillLogicID.Count == 0 || kMatSkillLogicID.Contains(iLogicID))
        {
            Common.LoggerLib.Error($"目标卡牌不能用材料{iLogicID}");
            return false;
        }
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out Protocol.ST_ROLE_SKILL_ITEM kSkillItem))
        {
            Common.LoggerLib.Error($"找不到目标卡牌{iLogicID}");
            return false;
        }

        int iStageCounts = 0;
        Protocol.ST_ROLE_SKILL_ITEM kMatSkillItem;
        for (int i = 0; i < kMatSkillLogicID.Count; i++)
        {
            // 材料不存在
            if (!TryGetRoleSkillItem(kUserAsset, kMatSkillLogicID[i], out kMatSkillItem))
            {
                Common.LoggerLib.Error($"材料卡牌不存在{kMatSkillLogicID[i]}");
                return false;
            }
            // Materials must share the target's ConfigID. Each material contributes its own Stage
            // + 1.
            if (kMatSkillItem.ConfigID != kSkillItem.ConfigID)
            {
                Common.LoggerLib.Error($"材料卡牌与目标卡牌不是一种类型{kMatSkillLogicID[i]}");
                return false;
            }
            iStageCounts += kMatSkillItem.Stage + 1;
        }
        // 超过上限
        if (kSkillItem.Stage + iStageCounts > m_iSkillMaxStage)
        {
            // Going over the limit sends a player-facing hint instead of logging an error.
            Common.EventLib.Broadcast(UserAsset_Event.NormalHint, "超出最大阶数");
            return false;
        }

        return true;
    }

    public static bool ExcuteUpdateSkillItemStage(UserAsset kUserAsset, long iLogicID, Google.Protobuf.Collections.RepeatedField<long> kMatSkillLogicID)
    {
        // Applies the stage-up validated by CheckUpdateSkillItemStage and does not recheck config
        // or stage limits.
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out Protocol.ST_ROLE_SKILL_ITEM kSkillItem))
        {
            return false;
        }

        Protocol.ST_ROLE_SKILL_ITEM kMatSkillItem;
        for (int i = 0; i < kMatSkillLogicID.Count; i++)
        {
            if (!TryGetRoleSkillItem(kUserAsset, kMatSkillLogicID[i], out kMatSkillItem))
            {
                Common.LoggerLib.Error($"材料卡牌不存在{kMatSkillLogicID[i]}");
                return false;
            }
            // Stages transfer into the target, so the material's stage is not refunded as pieces.
            kSkillItem.Stage += kMatSkillItem.Stage + 1;

            // Only the material's level progress is refunded: raw Exp plus 80% of each completed
            // level.
            int iDecomposeExp = PreviewResetLevelCounts(kMatSkillItem);
            // 经验转化
            if (iDecomposeExp > 0)
            {
                AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, AssetItemsHelper.m_iSkillPieces, iDecomposeExp);
            }        

            // The material leaves all three collections, just as a resolved card does.
            kUserAsset.m_kLogicSkillItemDict.Remove(kMatSkillItem.LogicID);
            if (kUserAsset.m_kConfigSkillItemDict.TryGetValue(kMatSkillItem.ConfigID,out List<Protocol.ST_ROLE_SKILL_ITEM> kRoleSkillItemList))
            {
                kRoleSkillItemList.Remove(kMatSkillItem);
            }
            kUserAsset.m_kRoleDetailedData.SkillItemList.Remove(kMatSkillItem);
        }
        
        Common.EventLib.Broadcast(SkillItemsHelper_Event.SkillStageUp, kSkillItem.LogicID, kSkillItem.Stage);
        return true;
    }

    // 技能分解
    public static bool CheckDecomposeSkillItem(UserAsset kUserAsset, long iLogicID)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out Protocol.ST_ROLE_SKILL_ITEM kSkillItem))
        {
            return false;
        }
        // 卡牌1级
        if(kSkillItem.Level <= 0 && kSkillItem.Exp <= 0 && kSkillItem.Stage <= 0)
        {
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// Unlike resolving, the card itself stays. Each stage point is split off as a new Stage 0 card
    /// of the same config, then exp and levels are refunded and the card is left at Level 0, Exp 0,
    /// Stage 0. Example: Stage 2 produces two new cards.
    /// </summary>
    public static bool ExcuteDecomposeSkillItem(UserAsset kUserAsset, long iLogicID)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iLogicID, out Protocol.ST_ROLE_SKILL_ITEM kSkillItem))
        {
            return false;
        }

        // 一共返回多少资源
        int iPreviewResetCounts = 0;
        
        // 开始拆分出来新的卡牌
        while (kSkillItem.Stage > 0)
        {
            kUserAsset.m_kRoleDetailedData.SkillLogicIDGenerater++;
            Protocol.ST_ROLE_SKILL_ITEM kNewSkillItem = new()
            {
                LogicID = kUserAsset.m_kRoleDetailedData.SkillLogicIDGenerater,
                ConfigID = kSkillItem.ConfigID,
                Stage = 0,
                Level = 0,
                Exp = 0
            };

            kUserAsset.m_kRoleDetailedData.SkillItemList.Add(kNewSkillItem);
            kUserAsset.m_kLogicSkillItemDict.Add(kNewSkillItem.LogicID, kNewSkillItem);
            if (!kUserAsset.m_kConfigSkillItemDict.TryGetValue(kSkillItem.ConfigID, out List<Protocol.ST_ROLE_SKILL_ITEM> kRoleSkillItemList))
            {
                kRoleSkillItemList = new List<Protocol.ST_ROLE_SKILL_ITEM>();
                kUserAsset.m_kConfigSkillItemDict.Add(kSkillItem.ConfigID, kRoleSkillItemList);
            }
            kRoleSkillItemList.Add(kNewSkillItem);
            kSkillItem.Stage--;
        }

        // Exp is read and zeroed before PreviewResetLevelCounts, which starts from kSkillItem.Exp.
        // This way the raw exp is counted once, and the level walk adds only the discounted
        // per-level sums.
        iPreviewResetCounts = kSkillItem.Exp;
        kSkillItem.Exp = 0;

        iPreviewResetCounts += PreviewResetLevelCounts(kSkillItem);
        // Level is reset only after the preview, because the preview reads Level to know which
        // levels to walk.
        kSkillItem.Level = 0;

        if (iPreviewResetCounts > 0)
        {
            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, AssetItemsHelper.m_iSkillPieces, iPreviewResetCounts);
        }
        return true;
    }

    // 重生
    public static bool CheckResolveSkillItem(UserAsset kUserAsset, long iSkillLogicID, int iAutoResolveType = -1,int iCheckCount = 1)
    {
        // A type of -1 means the player's AutoResolveType setting is used. Type 0 checks gold,
        // type 1 checks diamonds, and any other type needs no currency.
        if (!TryGetRoleSkillItem(kUserAsset, iSkillLogicID, out Protocol.ST_ROLE_SKILL_ITEM kSkillItem))
        {
            return false;
        }

        int iAutoResolveTypeID = iAutoResolveType == -1
            ? kUserAsset.m_kRoleDetailedData.UserSetting.AutoResolveType
            : iAutoResolveType;
        if (iAutoResolveTypeID == 0)
        {
            // The cost is scaled by iCheckCount so one check can cover a batch: 3 cards with gold
            // need 150.
            int resolveCost_Glod = m_iSkillResolveCost_Glod * iCheckCount;
            if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, AssetItemsHelper.m_iGold,resolveCost_Glod, true))
            {
                return false;
            }
        }
        else if (iAutoResolveTypeID == 1)
        {
            int resolveCost_Diamond = m_iSkillResolveCost_Diamond * iCheckCount;
            if (!AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, AssetItemsHelper.m_iDiamond, resolveCost_Diamond, true))
            {
                return false;
            }
        }
        return true;
    }

    public static bool CheckResolveSkillItem(UserAsset kUserAsset, Google.Protobuf.Collections.RepeatedField<long> kSkillLogicIDList, int iAutoResolveType = -1)
    {
        // An empty batch is refused.
        if (kSkillLogicIDList.Count == 0)
        {
            return false;
        }

        for (int i = 0; i < kSkillLogicIDList.Count; i++)
        {
            // Each card is checked against the cost of the whole batch, since the list count is
            // passed as iCheckCount.
            if (!CheckResolveSkillItem(kUserAsset, kSkillLogicIDList[i], iAutoResolveType,kSkillLogicIDList.Count))
            {
                return false;
            }
        }            
        return true;
    }

    public static int ExcuteResolveSkillItem(UserAsset kUserAsset, Protocol.ST_ROLE_SKILL_ITEM kSkillItem, int iAutoResolveType = -1)
    {
        // Charges one card's cost, computes the refund with GetResolveBaseCounts, rolls for a
        // double, pays pieces, removes the card and returns the pieces paid.
        int iAutoResolveTypeID = iAutoResolveType == -1
            ? kUserAsset.m_kRoleDetailedData.UserSetting.AutoResolveType
            : iAutoResolveType;
        if (iAutoResolveTypeID == 0)
        {
            AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iGold,m_iSkillResolveCost_Glod);
        }
        else if (iAutoResolveTypeID == 1)
        {
            AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iDiamond, m_iSkillResolveCost_Diamond);
        }

        // 计算折扣
        int iPreviewResetCounts = GetResolveBaseCounts(kSkillItem, iAutoResolveTypeID);
        
        // Exp is cleared after GetResolveBaseCounts has already counted it.
        kSkillItem.Exp = 0;
        // The loop stops at Level 1 and only lowers the level; GetResolveBaseCounts already
        // counted the discounted levels 0..Level-1, so nothing is added here.
        while (kSkillItem.Level > 1)
        {
            kSkillItem.Level--;
            // A missing level config aborts with -1 before any refund is paid and before the card
            // is removed.
            var skilllLevelUpConfig = Config_SkillLevelUp.Instance.Get(kSkillItem.Level);
            if (skilllLevelUpConfig == null)
            {
                Common.LoggerLib.Error($"配置缺失 Config_SkillLevelUp{kSkillItem.Level}");
                return -1;
            }                
        }
        
        // 是否有双倍重生创建
        bool bIsDoubleReset = false;
        // A zero refund skips the roll, so bIsDoubleReset stays false.
        if (iPreviewResetCounts > 0)
        {
           
            int random = kUserAsset.m_kRandomSeed.Next(0, 100);
            if (random <=  m_iSkillResolveDouble)
            {
                // Example: a 300-piece refund becomes 600 on a roll between 0 and 40.
                iPreviewResetCounts *= 2;
                bIsDoubleReset = true;
            }
                
            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, AssetItemsHelper.m_iSkillPieces, iPreviewResetCounts);                
        }

        // The card is dropped from all three collections. kSkillItem stays readable for the
        // broadcast below.
        kUserAsset.m_kLogicSkillItemDict.Remove(kSkillItem.LogicID);
        if (kUserAsset.m_kConfigSkillItemDict.TryGetValue(kSkillItem.ConfigID, out List<Protocol.ST_ROLE_SKILL_ITEM> kRoleSkillItemList))
        {
            kRoleSkillItemList.Remove(kSkillItem);
        }
        kUserAsset.m_kRoleDetailedData.SkillItemList.Remove(kSkillItem);

        Common.EventLib.Broadcast(SkillItemsHelper_Event.SkillResolve, kSkillItem.LogicID,bIsDoubleReset);
        return iPreviewResetCounts;
    }

    public static int ExcuteResolveSkillItem(UserAsset kUserAsset, Google.Protobuf.Collections.RepeatedField<long> kLogicIDList, int iAutoResolveType = -1)
    {
        int iPreviewResetCounts = 0;
        // The index advances only on a non-match. Resolving removes the current element, which
        // shifts the next card into slot i. IDs that match no card are ignored.
        for (int i = 0; i < kUserAsset.m_kRoleDetailedData.SkillItemList.Count;)
        {
            if(kLogicIDList.Contains(kUserAsset.m_kRoleDetailedData.SkillItemList[i].LogicID))
            {
                Protocol.ST_ROLE_SKILL_ITEM kSkillItem = kUserAsset.m_kRoleDetailedData.SkillItemList[i];
                // The per-card return values are summed.
                iPreviewResetCounts += ExcuteResolveSkillItem(kUserAsset, kSkillItem, iAutoResolveType);
            }
            else
            {
                i++;
            }
        }
        return iPreviewResetCounts;
    }

    // 锁卡
    public static bool CheckLockSkillItem(UserAsset kUserAsset, long iSkillLogicID, bool isLock)
    {
        // Only checks that the card exists.
        if (!TryGetRoleSkillItem(kUserAsset, iSkillLogicID, out Protocol.ST_ROLE_SKILL_ITEM kOutSkillItem))
        {
            return false;
        }
        return true;
    }

    // 锁卡
    public static bool ExcuteLockSkillItem(UserAsset kUserAsset, long iSkillLogicID, bool isLock)
    {
        if (!TryGetRoleSkillItem(kUserAsset, iSkillLogicID, out Protocol.ST_ROLE_SKILL_ITEM kSkillItem))
        {
            return false;
        }
        // Overwrites the lock flag, including the default lock that wood cards get on creation.
        kSkillItem.IsLock = isLock;
        return true;
    }

    /// <summary>
    /// 获取角色技能最大阶数和等级
    /// </summary>
    public static bool TryGetRoleSkillRoleMaxProp(UserAsset kUserAsset, out Dictionary<int, Protocol.ST_ROLE_SKILL_ITEM> kMaxPropDict)
    {
        // For each config, records the highest Level and the highest Stage across all copies, each
        // taken separately. Copies at (Level 3, Stage 0) and (Level 1, Stage 2) give (Level 3,
        // Stage 2). New objects are created so raising these maxima never changes the player's own
        // cards. The method always returns true.
        kMaxPropDict = new Dictionary<int, Protocol.ST_ROLE_SKILL_ITEM>();
        for (int i = 0; i < kUserAsset.m_kRoleDetailedData.SkillItemList.Count; i++)
        {
            var kSkillItem = kUserAsset.m_kRoleDetailedData.SkillItemList[i];
            if (kMaxPropDict.TryGetValue(kSkillItem.ConfigID, out Protocol.ST_ROLE_SKILL_ITEM kItem))
            {
                if (kSkillItem.Level > kItem.Level)
                {
                    kItem.Level = kSkillItem.Level;
                }
                if (kSkillItem.Stage > kItem.Stage)
                {
                    kItem.Stage = kSkillItem.Stage;
                }
            }
            else
            {
                kItem = new Protocol.ST_ROLE_SKILL_ITEM()  // 这里要新建，否则对象N
                {
                    ConfigID = kSkillItem.ConfigID,
                    Level = kSkillItem.Level,
                    Stage = kSkillItem.Stage
                };
                kMaxPropDict.Add(kSkillItem.ConfigID, kItem);
            }
        }
        return true;
    }
}
