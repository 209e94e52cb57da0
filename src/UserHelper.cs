/*
 * Applies changes to the role data held in a UserAsset and announces each one through
 * Common.EventLib, using the keys in UserHelper_Event, or UserAsset_Event for experience. Changes
 * come in Check/Excute pairs: Check decides whether a change is allowed, and Excute writes the
 * value and broadcasts it without checking, so callers run Check first. Experience gain steps
 * through level thresholds from Config_PlayerCharacterLevel. Role names are accepted by a weighted
 * character count.
 */
using System;
using Protocol;
using UnityEngine;

/// <summary>
/// These are broadcast keys that listeners subscribe with; ChangeRoleHeadIconID holds
/// "ChangeRoleHeadIcon", so listeners must use the field rather than its name.
/// </summary>
public static class UserHelper_Event
{
    public static string ChangeRoleName = "ChangeRoleName";
    public static string ChangeRoleFrameID = "ChangeRoleFrameID";
    public static string ChangeRoleHeadIconID = "ChangeRoleHeadIcon";
    public static string ChangeRoleCharacterID = "ChangeRoleCharacterID";
    public static string ChangeAutoResolveLotterySkill = "ChangeAutoResolveLotterySkill";
    public static string AddAssetItem = "AddAssetItem";
    public static string ReduceAssetItem = "ReduceAssetItem";
    public static string GetSkillAssetItem = "GetSkillAssetItem";
    public static string RltLotteryDrawSkill = "RltLotteryDrawSkill";
    public static string RltResolveSkills = "RltResolveSkills";
    public static string RltLockSkill = "RltLockSkill";
    public static string ChangeShowAchieveID = "ChangeShowAchieveID";
}
public static class UserHelper
{
    /// <summary>
    /// Adds the experience, then levels up one step per recursive call. Example: level 1 with
    /// iMaxExp 100 and Exp 90 gaining 150 reaches 240, so it moves to level 2 with 140. If level 2
    /// needs 200, the next call broadcasts (140, 2, 0). Each level gained broadcasts with flag 1,
    /// and the final call broadcasts with flag 0.
    /// </summary>
    public static void ExcuteUpdateRoleExp(UserAsset kUserAsset, int iExp)
    {
        kUserAsset.m_kRoleDetailedData.Exp += iExp;
        //检查升级
        
        var playerCharacterLevelObject = Config_PlayerCharacterLevel.Instance.Get(kUserAsset.m_kRoleDetailedData.Level);
        // With no config for the current level the experience stays added, but nothing is
        // broadcast and no level-up happens.
        if(playerCharacterLevelObject == null)
            return;
        if (playerCharacterLevelObject.iMaxExp > kUserAsset.m_kRoleDetailedData.Exp)
        {
            Common.EventLib.Broadcast(UserAsset_Event.ExpChange, new object[] { kUserAsset.m_kRoleDetailedData.Exp,kUserAsset.m_kRoleDetailedData.Level, 0});
            return;
        }
        kUserAsset.m_kRoleDetailedData.Level += 1;
        kUserAsset.m_kRoleDetailedData.Exp -= playerCharacterLevelObject.iMaxExp;
        AchievementHelper.ExcuteUserLevelUp(kUserAsset, kUserAsset.m_kRoleDetailedData.Level);
        Common.EventLib.Broadcast(UserAsset_Event.ExpChange, new object[] { kUserAsset.m_kRoleDetailedData.Exp, kUserAsset.m_kRoleDetailedData.Level,1 });
        // Recursing with 0 re-checks the new level against its own threshold, so one large gain
        // can raise several levels.
        ExcuteUpdateRoleExp(kUserAsset,0);
    }
    
    /// <summary>
    /// Only the name format is checked, as a weighted length from 4 to 12; the asset argument is
    /// not used.
    /// </summary>
    public static bool CheckChangeRoleName(UserAsset kUserAsset, string kTargetName)
    {
        if (!CheckIsNameType(kTargetName, 4, 12))
        {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Letters A–Z and a–z and digits count 1, chars from 19968 to 40869 (U+4E00 to U+9FA5) count
    /// 2, and any other char rejects the name. Examples with 4..12: "ab12" gives 4 and passes, six
    /// such wide chars give 12 and pass, seven give 14 and fail. An empty string gives 0 and fails.
    /// </summary>
    private static bool CheckIsNameType(string str, int iMinLen, int iMaxLen)
    {
        char[] chArray = str?.ToCharArray();
        if (str == null)
        {
            return false;
        }
        int num = 0;
        for (int i = 0; i < chArray.Length; i++)
        {
            char c = chArray[i];
            // The limit is checked before the current char is counted, so an overrun by the last
            // char is caught by the range check after the loop.
            if (num > iMaxLen)
                return false;
            if (c >= (char)(19968) && c <= (char)(40869))
            {
                num += 2;
            }
            else if (c >= 'A' && c <= 'Z' || c >= 'a' && c <= 'z')
            {
                num++;
            }
            else
            {
                if (c < '0' || c > '9')
                    return false;
                num++;
            }
        }

        if (num < iMinLen || num > iMaxLen)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Stores the name on UserAsset.m_kRoleName, not in the detailed role data, and does no
    /// validation of its own.
    /// </summary>
    public static bool ExcuteChangeRoleName(UserAsset kUserAsset, string kTargetName)
    {
        kUserAsset.m_kRoleName = kTargetName;
        Common.EventLib.Broadcast(UserHelper_Event.ChangeRoleName, new object[] {kTargetName});
        return true;
    }
    
    /// <summary>
    /// Accepts every value, as do the other Check methods here that just return true.
    /// </summary>
    public static bool CheckChangeCharacterID(UserAsset kUserAsset, int iCharacterID)
    {
        return true;
    }

    public static bool ExcuteChangeCharacterID(UserAsset kUserAsset, int iCharacterID)
    {
        kUserAsset.m_kRoleDetailedData.CharacterID = iCharacterID;
        Common.EventLib.Broadcast(UserHelper_Event.ChangeRoleCharacterID, new object[] {iCharacterID});
        return true;
    }
    
    public static bool CheckCharacterHeadIconID(UserAsset kUserAsset, int iCharacterHeadIconID)
    {
        return true;
    }

    public static void ExcuteCharacterHeadIconID(UserAsset kUserAsset, int iCharacterHeadIconID)
    {
        kUserAsset.m_kRoleDetailedData.CharacterHeadIconID = iCharacterHeadIconID;
        Common.EventLib.Broadcast(UserHelper_Event.ChangeRoleHeadIconID, new object[] {iCharacterHeadIconID});
    }
    
    public static bool CheckCharacterFrameID(UserAsset kUserAsset, int iCharacterFrameID)
    {
        return true;
    }

    public static void ExcuteCharacterFrameID(UserAsset kUserAsset, int iCharacterFrameID)
    {
        kUserAsset.m_kRoleDetailedData.CharacterFrameID = iCharacterFrameID;
        Common.EventLib.Broadcast(UserHelper_Event.ChangeRoleFrameID, new object[] {iCharacterFrameID});
    }
    
    
    /// <summary>
    /// The three settings are written together and broadcast in the same order as the parameters.
    /// </summary>
    public static void ExcuteAutoResolveLotterySkill(UserAsset kUserAsset, bool isAutoResolve, int kAutoResolveLotterySkill, int kAutoResolveType)
    {
        kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoResolve = isAutoResolve;
        kUserAsset.m_kRoleDetailedData.UserSetting.AutoResolveLotterySkill = kAutoResolveLotterySkill;
        kUserAsset.m_kRoleDetailedData.UserSetting.AutoResolveType = kAutoResolveType;
        Common.EventLib.Broadcast(UserHelper_Event.ChangeAutoResolveLotterySkill, new object[] {isAutoResolve,kAutoResolveLotterySkill,kAutoResolveType});
    }

    public static bool CheckChangeShowAchieveID(UserAsset m_kUserAsset,int index,int configID)
    {
        return true;
    }
    
    /// <summary>
    /// Pads ShowAchieveList with -1 up to 6 slots before indexing. Example: an empty list with
    /// index 2 becomes [-1, -1, configID, -1, -1, -1].
    /// </summary>
    public static void ExcuteChangeShowAchieveID(UserAsset m_kUserAsset,int index,int configID)
    {
        while (m_kUserAsset.m_kRoleDetailedData.ShowAchieveList.Count < 6)
        {
            m_kUserAsset.m_kRoleDetailedData.ShowAchieveList.Add(-1);
        }

        // Valid indexes run from 0 to Count - 1, and Count can exceed 6 if the list was already
        // longer; a bad index logs an error and changes nothing, with no broadcast.
        if (index < 0 || index >= m_kUserAsset.m_kRoleDetailedData.ShowAchieveList.Count)
        {
            Common.LoggerLib.Error($"无效位置 {index}");
            return;
        }
        m_kUserAsset.m_kRoleDetailedData.ShowAchieveList[index] = configID;
        Common.EventLib.Broadcast(UserHelper_Event.ChangeShowAchieveID, new object[] {index,configID});
    }
    
}
