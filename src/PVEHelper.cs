/*
 * Applies a PVE fight's rewards from the reward config: experience first, then asset items from
 * kAssetReward, read as consecutive pairs.
 */
using Common;

public static class PVEHelper
{
    public static bool ExcuteExitPVE(UserAsset kUserAsset, FightRoleItem kRoleItem, int iRewardConfigID)
    {
        Config_FightReward_Object kRewardConfig = Config_FightReward.Instance.Get(iRewardConfigID);
        if (kRewardConfig == null)
        {
            LoggerLib.Error($"配置缺失 Config_FightReward{iRewardConfigID}");
            return false;
        }

        UserHelper.ExcuteUpdateRoleExp(kUserAsset, kRewardConfig.iExp);

        // Experience has already been granted when this returns false for a missing list.
        if (kRewardConfig.kAssetReward == null)
            return false;

        if (kRewardConfig.kAssetReward.Count % 2 != 0)
        {
            LoggerLib.Error($"配置错误 Config_FightReward kAssetReward{iRewardConfigID}");
            return false;
        }

        // Example: the list [1001, 3, 1002, 5] gives two calls, one with 1001 and 3 and one with
        // 1002 and 5.
        for (int i = 0; i < kRewardConfig.kAssetReward.Count; i += 2)
        {

            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kRewardConfig.kAssetReward[i], kRewardConfig.kAssetReward[i + 1]);

        }
        return true;
    }

}
