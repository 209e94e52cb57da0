using System.Collections.Generic;
using Common;
using Protocol;

/// <summary>
/// Skill draw rules, run by the client and mirrored by the server with the same seeded random, so
/// every draw must take the same number of random values in the same order on both sides.
/// </summary>
public static class LotterySkillPool
{
    // 五连抽折扣
    public static readonly float m_iRabate = 0.9f;

    // 品质 -> 技能ID列表
    static Dictionary<int, List<int>> m_kSkillQualityDict;

    public static void InitSkillQualityDict()
    {
        m_kSkillQualityDict = new Dictionary<int, List<int>>();
        foreach (var kSkill in Config_Skill.Instance.m_kAllObject.Values)
        {
            if (kSkill.iQuality < (int)FIGHT_SKILL_QUALITY.Gray || kSkill.iQuality > (int)FIGHT_SKILL_QUALITY.Orange)
                continue;
            if (!m_kSkillQualityDict.TryGetValue(kSkill.iQuality, out var kList))
            {
                kList = new List<int>();
                m_kSkillQualityDict.Add(kSkill.iQuality, kList);
            }
            kList.Add(kSkill.iID);
        }
    }

    /// <summary>
    /// 获取奖池状态,没有则新增。Once the discount period is over the used discounts are reset.
    /// </summary>
    public static bool TryGetLotterySkillItem(UserAsset kUserAsset, int iPoolID, out ST_LOTTERY_SKILL_ITEM kLotteryItem)
    {
        var kList = kUserAsset.m_kRoleDetailedData.LotterySkillItemList;
        kLotteryItem = null;
        for (int i = 0; i < kList.Count; i++)
        {
            if (kList[i].PoolID == iPoolID)
            {
                kLotteryItem = kList[i];
                break;
            }
        }
        if (kLotteryItem == null)
        {
            kLotteryItem = new ST_LOTTERY_SKILL_ITEM();
            kLotteryItem.PoolID = iPoolID;
            kList.Add(kLotteryItem);
        }
        if (kLotteryItem.DiscountCount > 0 && kLotteryItem.LastUpdateDiscountTime <= TimerManager.Instance.Tick)
        {
            kLotteryItem.DiscountCount = 0;
        }
        return true;
    }

    // 每次抽取的价格: 单抽按打折次数打折, 多抽按 m_iRabate
    static int GetDrawCost(Config_LotterySkillPool_Object kObject, ST_LOTTERY_SKILL_ITEM kLotteryItem, int iCount)
    {
        if (iCount > 1)
            return (int)(kObject.kCostAsset[1] * m_iRabate);
        if (kObject.kDiscountRatio != null && kObject.kDiscountRatio.Count > kLotteryItem.DiscountCount)
            return (int)(kObject.kCostAsset[1] * (kObject.kDiscountRatio[kLotteryItem.DiscountCount] * 0.01f));
        return kObject.kCostAsset[1];
    }

    public static bool CheckLotteyDraw(UserAsset kUserAsset, int iPoolID, int iCount, int iDiscountCount)
    {
        Config_LotterySkillPool_Object kObject = Config_LotterySkillPool.Instance.Get(iPoolID);
        if (kObject == null || kObject.kCostAsset == null || kObject.kCostAsset.Count < 2 || iCount <= 0)
        {
            LoggerLib.Error($"配置缺失 Config_LotterySkillPool:{iPoolID}");
            return false;
        }
        TryGetLotterySkillItem(kUserAsset, iPoolID, out var kLotteryItem);
        if (kLotteryItem.DiscountCount != iDiscountCount)
        {
            LoggerLib.Error($"打折次数不一致 {iPoolID}:{iDiscountCount}/{kLotteryItem.DiscountCount}");
            return false;
        }
        if (kUserAsset.m_kRoleDetailedData.SkillItemList.Count + iCount > SkillItemsHelper.m_iMaxSkillList)
        {
            EventLib.Broadcast(UserAsset_Event.NormalHint, "武学数量已达上限");
            return false;
        }
        return AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, kObject.kCostAsset[0], GetDrawCost(kObject, kLotteryItem, iCount) * iCount, true);
    }

    /// <summary>
    /// One draw of a request for iCount draws: pays this draw's share, then picks one skill.
    /// </summary>
    public static ST_ROLE_SKILL_ITEM ExcuteLotteyDraw(UserAsset kUserAsset, int iPoolID, int iCount)
    {
        Config_LotterySkillPool_Object kObject = Config_LotterySkillPool.Instance.Get(iPoolID);
        if (kObject == null)
        {
            LoggerLib.Error($"配置缺失 Config_LotterySkillPool:{iPoolID}");
            return null;
        }
        TryGetLotterySkillItem(kUserAsset, iPoolID, out var kLotteryItem);

        AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, kObject.kCostAsset[0], GetDrawCost(kObject, kLotteryItem, iCount));
        // 单抽用掉一次打折, 第一次打折时开始计时 (iDiscountDuring 分钟)
        if (iCount == 1 && kObject.kDiscountRatio != null && kObject.kDiscountRatio.Count > kLotteryItem.DiscountCount)
        {
            if (kLotteryItem.DiscountCount == 0)
                kLotteryItem.LastUpdateDiscountTime = TimerManager.Instance.Tick + kObject.iDiscountDuring * 60000L;
            kLotteryItem.DiscountCount++;
        }

        // 第 iReplaceCount 次从 iReplaceID 奖池抽取
        Config_LotterySkillPool_Object kDrawObject = kObject;
        if (kObject.iReplaceID != 0 && ++kLotteryItem.ReplaceCount >= kObject.iReplaceCount)
        {
            kLotteryItem.ReplaceCount = 0;
            kDrawObject = Config_LotterySkillPool.Instance.Get(kObject.iReplaceID);
        }

        int iConfigID = DrawSkillConfigID(kUserAsset, kDrawObject);
        if (Config_Skill.Instance.Get(iConfigID) == null)
        {
            LoggerLib.Error($"配置缺失 Config_Skill:{iConfigID} 奖池{kDrawObject.iID}");
            return null;
        }
        return SkillItemsHelper.ExcuteLotteryDrawSkillItem(kUserAsset, iConfigID);
    }

    /// <summary>
    /// kSpecialSkillUpProp is [skill, cumulative weight of 10000]...; a list ending at 10000 is the
    /// whole pool. Otherwise the rest of the range draws a quality by the i*SkillProp weights (of
    /// 10000, the remainder is gray) and then any skill of that quality.
    /// </summary>
    static int DrawSkillConfigID(UserAsset kUserAsset, Config_LotterySkillPool_Object kObject)
    {
        int iRandom = kUserAsset.m_kRandomSeed.Next(0, 10000);
        var kSpecial = kObject.kSpecialSkillUpProp;
        if (kSpecial != null)
        {
            for (int i = 0; i + 1 < kSpecial.Count; i += 2)
            {
                if (iRandom < kSpecial[i + 1])
                    return kSpecial[i];
            }
        }

        iRandom = kUserAsset.m_kRandomSeed.Next(0, 10000);
        int[] kProps = { kObject.iOrangeSkillProp, kObject.iPurpleSkillProp, kObject.iBlueSkillProp, kObject.iGreenSkillProp, kObject.iWhiteSkillProp };
        int iQuality = (int)FIGHT_SKILL_QUALITY.Gray;
        for (int i = 0; i < kProps.Length; i++)
        {
            if (iRandom < kProps[i])
            {
                iQuality = (int)FIGHT_SKILL_QUALITY.Orange - i;
                break;
            }
            iRandom -= kProps[i];
        }
        if (!m_kSkillQualityDict.TryGetValue(iQuality, out var kList) || kList.Count == 0)
            return 0;
        return kList[kUserAsset.m_kRandomSeed.Next(0, kList.Count)];
    }
}
