/*
 * Tracks a user's item counts keyed by config ID, and lets callers test, add to and take from
 * them. Each entry lives both in the detailed-data AssetItemList and in m_kConfigAssetItemDict,
 * and every lookup goes through that dictionary. A shortfall or missing entry broadcasts
 * AssetItemHint with the config ID. A successful add or reduce broadcasts UserHelper_Event's
 * matching event with the ID and amount.
 */
using System;
using Protocol;

public static class AssetItemsHelper_Event
{
    public static string AssetItemHint = "AssetItemHint";
}

public static class AssetItemsHelper
{
    /// <summary>
    /// Config IDs callers can pass as iConfigID; nothing in this class reads them.
    /// </summary>
    public static readonly int m_iGold = 101;
    public static readonly int m_iDiamond = 102;
    public static readonly int m_iSkillPieces = 103;

    /// <summary>
    /// 获取ST_ROLE_ASSET_ITEM
    /// </summary>
    /// <param name="kUserAsset"></param>
    /// <param name="iConfigID"></param>
    /// <param name="kOutAssetItem"></param>
    /// <returns></returns>
    public static bool TryGetRoleAssetItem(UserAsset kUserAsset, Int32 iConfigID, out Protocol.ST_ROLE_ASSET_ITEM kOutAssetItem)
    {
        return kUserAsset.m_kConfigAssetItemDict.TryGetValue(iConfigID, out kOutAssetItem);
    }

    /// <summary>
    /// 检查资源是否足够
    /// </summary>
    /// <param name="kUserAsset"></param>
    /// <param name="iConfigID"></param>
    /// <param name="iUseCount"></param>
    /// <param name="bLogging"></param>
    /// <returns></returns>
    public static bool CheckAssetItemIsEnough(UserAsset kUserAsset, Int32 iConfigID, Int32 iUseCount, bool bLogging = true)
    {
        // A zero request succeeds without any lookup or hint, even when the user holds no entry
        // for this ID.
        if (iUseCount == 0)
        {
            return true;
        }
        // A missing entry counts as holding zero. Example: holding 5 and asking for 8 gives 5 < 8,
        // so the hint is sent and false is returned.
        Int64 iHaveCount = 0;
        ST_ROLE_ASSET_ITEM kRoleAssetItem;
        if (TryGetRoleAssetItem(kUserAsset, iConfigID, out kRoleAssetItem))
            iHaveCount = kRoleAssetItem.ItemCount;
        if (iHaveCount < iUseCount)
        {
            // bLogging only suppresses the hint broadcast; the result is the same either way.
            if (bLogging)
                Common.EventLib.Broadcast(AssetItemsHelper_Event.AssetItemHint, iConfigID);
            return false;
        }
        return true;
    }

    //-----------------------------------------------//-----------------------------------------------
    // 增加资源操作部分

    /// <summary>
    /// 添加资源的实际物体。
    /// </summary>
    public static bool ExcuteAddAssetItemCount(UserAsset kUserAsset, Int32 iConfigID, Int32 iAddCount)
    {
        ST_ROLE_ASSET_ITEM kRoleAssetItem;
        // A new entry goes into both the list and the dictionary so the two stay in step; the
        // dictionary Add cannot hit a duplicate key because the lookup just failed.
        if (!TryGetRoleAssetItem(kUserAsset, iConfigID, out kRoleAssetItem))
        {
            // 如果没有找到就增加配置。
            kRoleAssetItem = new ST_ROLE_ASSET_ITEM();
            kRoleAssetItem.ConfigID = iConfigID;
            kRoleAssetItem.ItemCount = iAddCount;
            kUserAsset.m_kRoleDetailedData.AssetItemList.Add(kRoleAssetItem);
            kUserAsset.m_kConfigAssetItemDict.Add(iConfigID, kRoleAssetItem);
            AchievementHelper.ExcuteAddRoleAssetItem(kUserAsset, iConfigID, iAddCount);
            Common.EventLib.Broadcast(UserHelper_Event.AddAssetItem, iConfigID, iAddCount);
            return true;
        }

        // There is no upper bound or overflow check here, and a negative iAddCount lowers the
        // count.
        kRoleAssetItem.ItemCount += iAddCount;
        AchievementHelper.ExcuteAddRoleAssetItem(kUserAsset, iConfigID, iAddCount);

        Common.EventLib.Broadcast(UserHelper_Event.AddAssetItem, iConfigID, iAddCount);
        return true;
    }

    /// <summary>
    /// 通用减少资源。
    /// </summary>    
    /// <returns></returns>
    public static bool ExcuteReduceAssetItem(UserAsset kUserAsset, Int32 iConfigID, Int32 iReduceCount)
    {
        if (iReduceCount == 0)
        {
            return true;
        }
        // An empty list is treated like a missing entry and sends the same hint.
        if (0 >= kUserAsset.m_kRoleDetailedData.AssetItemList.Count)
        {
            Common.EventLib.Broadcast(AssetItemsHelper_Event.AssetItemHint, iConfigID);
            return false;
        }

        ST_ROLE_ASSET_ITEM kRoleAssetItem;
        if (!TryGetRoleAssetItem(kUserAsset, iConfigID, out kRoleAssetItem))
        {
            Common.EventLib.Broadcast(AssetItemsHelper_Event.AssetItemHint, iConfigID);
            return false;
        }

        // There is no sufficiency check here: holding 3 and reducing by 5 gives -2. Unlike adding,
        // reducing does not notify AchievementHelper.
        kRoleAssetItem.ItemCount -= iReduceCount;
        Common.EventLib.Broadcast(UserHelper_Event.ReduceAssetItem, iConfigID, iReduceCount);
        return true;
    }
}
