/*
 * Check and execute pairs for two user settings: each Check returns false when the setting already
 * equals the requested value, and each Excute stores the value and returns true.
 */
using System;

public static class SettingHelper
{
    public static bool CheckAutoLineUp(UserAsset kUserAsset, Boolean bIsChoose)
    {
        if (kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoLineUp == bIsChoose) return false;        

        return true;
    }

    public static bool ExcuteAutoLineUp(UserAsset kUserAsset, Boolean bIsChoose)
    {
        kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoLineUp = bIsChoose;

        return true;
    }


    public static bool CheckAutoOpenReport(UserAsset kUserAsset, Boolean bIsChoose)
    {
        if (kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoOpenReport == bIsChoose) return false;

        return true;
    }

    public static bool ExcuteAutoOpenReport(UserAsset kUserAsset, Boolean bIsChoose)
    {
        kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoOpenReport = bIsChoose;

        return true;
    }
}
