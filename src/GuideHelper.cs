/*
 * Reads and writes guide completion in the user's guide list, where lookups take the first entry
 * whose type matches and skip null entries.
 */
using Protocol;

/// <summary>
/// 引导工具
/// </summary>
public static class GuideHelper
{
    /// <summary>
    /// True only if a matching entry exists and is complete; an empty list or a missing entry gives
    /// false.
    /// </summary>
    public static bool CheckIsCompleteGuide(UserAsset kUserAsset, USER_GUIDE_TYPE kGuideType)
    {
        if(kUserAsset.m_kRoleDetailedData.GuideList.Count <= 0)
        {
            return false;
        }

        for (int i = 0; i < kUserAsset.m_kRoleDetailedData.GuideList.Count; i++)
        {
            ST_GUIDE_ITEM kGuideItem = kUserAsset.m_kRoleDetailedData.GuideList[i];
            if (kGuideItem == null)
            {
                continue;
            }
            if (kGuideItem.GuideType == kGuideType)
            {
                return kGuideItem.IsComplete;
            }
        }
        return false;
    }

    /// <summary>
    /// Inverse view: true when the guide still needs to run, meaning no matching entry exists or
    /// the first match is incomplete; an empty list gives true.
    /// </summary>
    public static bool CheckCompleteGuide(UserAsset kUserAsset, USER_GUIDE_TYPE kGuideType)
    {
        // This empty check only shortcuts the loop, which would also end by returning true.
        if (kUserAsset.m_kRoleDetailedData.GuideList.Count <= 0)
        {
            return true;
        }

        for (int i = 0; i < kUserAsset.m_kRoleDetailedData.GuideList.Count; i++)
        {
            ST_GUIDE_ITEM kGuideItem = kUserAsset.m_kRoleDetailedData.GuideList[i];
            if (kGuideItem == null)
            {
                continue;
            }
            if (kGuideItem.GuideType == kGuideType)
            {
                return !kGuideItem.IsComplete;
            }
        }
        return true;
    }

    /// <summary>
    /// Always adds a new entry at the front, even if an entry for the type already exists. The lookups above use the
    /// first match.
    /// </summary>
    public static bool ExcuteCompleteGuide(UserAsset kUserAsset, USER_GUIDE_TYPE kGuideType)
    {
        ST_GUIDE_ITEM kGuideItem = new ST_GUIDE_ITEM();
        kGuideItem.GuideType = kGuideType;
        kGuideItem.IsComplete = true;
        kUserAsset.m_kRoleDetailedData.GuideList.Insert(0, kGuideItem);
        return true;
    }

}
