/*
 * Reports player activity to the TalkingData analytics SDK. Start begins the SDK session and
 * subscribes handlers to EventLib events for role renames, experience changes, asset gains and
 * losses, and fight entry and exit. End ends the session and removes those same handlers. Init
 * binds an analytics account to the current role, using data from UserManager and LocalSave. The
 * rename and experience handlers write to that account, so Init must run before those events fire;
 * the asset and fight handlers only send named events with a small parameter dictionary.
 */
using System.Collections.Generic;
using Protocol;
using UnityEngine;
using Common;

//talking data的sdk接入文档地址：https://www.talkingdata.net/kapi.html

public class TDGAManager
{
    private static TDGAManager _instance;

    /// <summary>
    /// The instance is created on first access and then reused.
    /// </summary>
    public static TDGAManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new TDGAManager ();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Stays null until Init runs, and the rename and experience handlers dereference it.
    /// </summary>
    public TDGAAccount m_kTDGAAccount = null;

    public void Start()
    {
        Debug.Log("Unity SDK  init begin ");
        //如果不提供渠道，默认为 Android or IPhonePlayer
        TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", "TalkingData");
        Debug.Log("Unity SDK  init completed ");

        EventLib.AddListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        EventLib.AddListener<int,int,int>(UserAsset_Event.ExpChange, onEventCallBack_ExpChange);
        EventLib.AddListener<int,int>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.AddListener<int,int>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        EventLib.AddListener<MG_CG_NOTIFY_FIGHT_START>(FightEvent.EnterFight, onEventCallback_EnterFight);
        EventLib.AddListener<int>(FightEvent.ExitFight, onEventCallback_ExitFight);
    }

    /// <summary>
    /// Removes the six listeners that Start adds, using the same generic signatures and handlers so
    /// that each removal matches its registration.
    /// </summary>
    public void End()
    {
        TalkingDataGA.OnEnd();

        EventLib.RemoveListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        EventLib.RemoveListener<int,int,int>(UserAsset_Event.ExpChange, onEventCallBack_ExpChange);
        EventLib.RemoveListener<int,int>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.RemoveListener<int,int>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        EventLib.RemoveListener<MG_CG_NOTIFY_FIGHT_START>(FightEvent.EnterFight, onEventCallback_EnterFight);
        EventLib.RemoveListener<int>(FightEvent.ExitFight, onEventCallback_ExitFight);
    }

    public void Init()
    {
        // The role logic ID becomes the account ID, and the default gateway ID saved in LocalSave
        // is reported as the game server.
        m_kTDGAAccount = TDGAAccount.SetAccount(UserManager.Instance.RoleLogicID.ToString());
        m_kTDGAAccount.SetAccountName(UserManager.Instance.m_kUserAsset.m_kRoleName);
        m_kTDGAAccount.SetAccountType(AccountType.TD_ACCOUNT_TYPE_GUEST);  //游客类型
        m_kTDGAAccount.SetLevel(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.Level);
        m_kTDGAAccount.SetAge(1);
        m_kTDGAAccount.SetGender(Gender.TD_GENDER_UNKNOW);  //性别不确定
        m_kTDGAAccount.SetGameServer(LocalSave.Instance.m_kSaveData.m_kUser.m_iDefaultGatewayID.ToString());
    }

    void onEventCallback_ExitFight(int iBattleID)
    {
        Dictionary<string, object> kDictionary = new Dictionary<string, object>() {
        {"BattleID", iBattleID}
        };

        TalkingDataGA.OnEvent("退出战斗", kDictionary);
    }

    void onEventCallback_EnterFight(MG_CG_NOTIFY_FIGHT_START kMessage)
    {
        Dictionary<string, object> kDictionary = new Dictionary<string, object>() {
        {"BattleID", kMessage.BattleID}
        };

        TalkingDataGA.OnEvent("进入战斗", kDictionary);
    }

    void onEventCallBack_ReduceAssetItem(int iConfigID, int iReduceCount)
    {
        // An asset ID that is missing from Config_AssetItem is logged and the event is dropped,
        // because the AssetName value comes from the config entry.
        Config_AssetItem_Object kConfig_AssetItem_Object = Config_AssetItem.Instance.Get(iConfigID);
        if (kConfig_AssetItem_Object == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_AssetItem:{0}", iConfigID));
            return;
        }

        Dictionary<string, object> kDictionary = new Dictionary<string, object>() {
            {"AssetName", kConfig_AssetItem_Object.kName},
            {"ReduceCount", iReduceCount}
        };

        TalkingDataGA.OnEvent("消耗资源", kDictionary);
    }

    void onEventCallBack_AddAssetItem(int iConfigID, int iAddCount)
    {
        // Uses the same lookup and drop rule as the reduce handler, but the event carries AddCount
        // in place of ReduceCount.
        Config_AssetItem_Object kConfig_AssetItem_Object = Config_AssetItem.Instance.Get(iConfigID);
        if (kConfig_AssetItem_Object == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_AssetItem:{0}", iConfigID));
            return;
        }

        Dictionary<string, object> kDictionary = new Dictionary<string, object>() {
            {"AssetName", kConfig_AssetItem_Object.kName}, 
            {"AddCount", iAddCount}
        };

        TalkingDataGA.OnEvent("获得资源", kDictionary);
    }
    
    void onEventCallBack_ExpChange(int iUpdateExp, int iCurrentLevel, int iUpdateLevel)
    {
        // Only a positive iUpdateLevel updates the account level. For example, iUpdateLevel 1 with
        // iCurrentLevel 12 sets the level to 12, while iUpdateLevel 0 leaves the level unchanged
        // even though experience changed.
        if(iUpdateLevel <= 0)
        {
            return;
        }

        m_kTDGAAccount.SetLevel(iCurrentLevel);
    }

    void onEventCallBack_ChangeRoleName(string kRoleName)
    {
        // Keeps the account name in step with renames made after Init.
        m_kTDGAAccount.SetAccountName(kRoleName);
    }
}
