/*
 * Process-wide holder for the current user's UserAsset and a cache of fight record data keyed by
 * long IDs, reached through the lazily created Instance. Start has to be called first to create
 * those objects. The role properties then read through to the asset's detailed data and to the
 * Config_PlayerCharacter entry for its character.
 */
using System.Collections.Generic;
using Common;
using Protocol;
using UnityEngine;

public static class UserManagerEvent
{
    public static string CacheFightRecord = "CacheFightRecord";
}

public class UserManager
{
    private static UserManager m_kInstance;

    public UserAsset m_kUserAsset;
    /// <summary>
    /// 缓存记录消息
    /// </summary>
    public Dictionary<long, ST_FIGHT_RECORD_DETAILED_DATA> m_kFightRecordCacheDic;
    public static UserManager Instance => m_kInstance ?? (m_kInstance = new UserManager());
    public void Start()
    {
        // Replaces any previous asset with a new one whose detailed data stays null until
        // UserAsset.Init runs, so CharacterID and everything built on it throw until then.
        m_kUserAsset = new UserAsset();
        m_kUserAsset.m_iLastHeartRltBeatTime = TimerManager.Instance.Tick;
        
        m_kFightRecordCacheDic = new Dictionary<long, ST_FIGHT_RECORD_DETAILED_DATA>();
    }

    public void Update(float unscaledDeltaTime)
    {
        
    }

    public long RoleLogicID => m_kUserAsset.m_iRoleID;

    public int CharacterID => m_kUserAsset.m_kRoleDetailedData.CharacterID;

    public Config_PlayerCharacter_Object PlayerCharacterObject
    {
        get
        {
            var playerCharacter = Config_PlayerCharacter.Instance.Get(CharacterID);
            if (playerCharacter == null)
            {
                // Logs the missing ID and returns null instead of throwing.
                LoggerLib.Error($"配置缺失 Config_PlayerCharacter{CharacterID}");
                return null;
            }

            return playerCharacter;
        }

    }

    /// <summary>
    /// These four properties dereference PlayerCharacterObject directly, so they need a
    /// Config_PlayerCharacter entry for the current CharacterID.
    /// </summary>
    public string TalkBodyIcon => PlayerCharacterObject.kTalkBodyIcon;

    public int EnterDialogue => PlayerCharacterObject.iEnterDialogue;
    
    public int WinDialogue => PlayerCharacterObject.iWinDialogue;
    
    public int LoseDialogue => PlayerCharacterObject.iLoseDialogue;
}
