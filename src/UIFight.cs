/*
 * Drives the battle screen. Start sets the viewed role to the local user's role, builds the top
 * bar, the fate/player panel and one scene per fighting role plus a mirror scene, then subscribes
 * to events. It always subscribes to character selection and animation end, and subscribes to
 * fight-state events (ready, action, summary, finish) only outside playback. Each state handler
 * refreshes the static per-role cache, music, spine animations and the player-info panels, while
 * CheckGetAliveRole swaps the viewed role for a living one when needed. End removes listeners in
 * the same playback-conditional groups, so Start and End both rely on m_bGameStateFightPlayBack.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Common;
using UnityEngine.EventSystems;

public class UIFight : UIBase
{
    /// <summary>
    /// Filled by SpawnFightScene with one scene per instance role plus the mirror scene when that
    /// role is absent; End ends every scene and clears the list.
    /// </summary>
    private List<UIFight_Scene> m_kUIFight_SceneList = new List<UIFight_Scene>();
    /// <summary>
    /// Captured once in Start; it decides which listeners are added and removed, whether the aura
    /// button shows, and whether ResetHP touches the HP bars.
    /// </summary>
    private bool m_bGameStateFightPlayBack;

    public GameObject m_kButtonFightReport;
    private GameObject m_kButton_AuraField;
    public GameObject m_kLeftPlayerInfo;
    public GameObject m_kRightPlayerInfo;
    public GameObject m_kUISub_Fight_Top_Root;
    public UISub_Fight_Top m_kUISub_Fight_Top;
    public UISub_FateAndPlayer m_kUISub_FateAndPlayer;
    public GameObject m_kUISub_FateAndPlayer_Root;
    public GameObject m_kUIFight_SceneRoot;
    /// <summary>
    /// Static, so it keeps its value after this UI ends; it is the role whose details are shown,
    /// rewritten on character selection and in RefreshAllPars.
    /// </summary>
    public static long m_iRolelogicID;
    /// <summary>
    /// Static cache keyed by role logic ID, cleared in Start and rebuilt by InitPlayerCacheData;
    /// onEventCallbackFightAnimEnd reads it with the indexer, so the key must already be present.
    /// </summary>
    public static Dictionary<long, UIFight_CacheData> m_kPlayerCacheData = new Dictionary<long, UIFight_CacheData>();
    
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        m_kCloseAudioName = "";
        base.Start(p);
        m_iRolelogicID = UserManager.Instance.RoleLogicID;
        m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;

        // The dictionary is static, so entries from a previous battle screen are dropped here.
        m_kPlayerCacheData.Clear();

        m_kUISub_Fight_Top = new UISub_Fight_Top();
        m_kUISub_Fight_Top.Creator(m_kRcScript.Get("UISub_Fight_Top"));
        m_kUISub_Fight_Top.Start(this);
        m_kUISub_Fight_Top.SetFightTitle(true);

        m_kUISub_FateAndPlayer = new UISub_FateAndPlayer(this);
        var kFateAndPlayerobj = m_kRcScript.Get("UISub_FateAndPlayer");
        m_kUISub_FateAndPlayer.Creator(kFateAndPlayerobj);
        m_kUISub_FateAndPlayer.Start(this);

        m_kLeftPlayerInfo = m_kRcScript.Get("Button_PlayerInfoLeft");
        m_kRightPlayerInfo = m_kRcScript.Get("Button_PlayerInfoRight");

        m_kUISub_Fight_Top_Root = m_kRcScript.Get("UISub_Fight_Top_Root");
        m_kUISub_FateAndPlayer_Root = m_kRcScript.Get("UISub_FateAndPlayer_Root");

        m_kUIFight_SceneRoot = m_kRcScript.Get("UIFight_SceneRoot");
        //清理掉m_kUIFight_SceneRoot下的所有物体--回收到对象池
        while (m_kUIFight_SceneRoot.transform.childCount > 0)
        {
            // Child 0 is recycled each pass, so the loop ends only when each Recycle call removes
            // that child from this root.
            ObjectPool.Instance.Recycle(m_kUIFight_SceneRoot.transform.GetChild(0).gameObject);
        }
        SpawnFightScene();

        m_kButtonFightReport = m_kRcScript.Get("Button_FightReport");
        m_kButtonFightReport.GetComponent<Button>().onClick.AddListener(onClickButtonFightReport);
        
        m_kButton_AuraField = m_kRcScript.Get("Button_AuraField");
        if (m_bGameStateFightPlayBack)
            m_kButton_AuraField.SetActive(false);
        else
        {
            m_kButton_AuraField.SetActive(true);
            // The lambda reads the static m_iRolelogicID at click time, so it opens the aura field
            // for whichever role is currently selected, not the one at registration.
            m_kButton_AuraField.GetComponent<Button>().onClick.AddListener(()=>{ onClickButtonPlayerInfo(m_iRolelogicID); });
        }

        Common.EventLib.AddListener<long>(UIManager_Event.UIOperation_SelectCharacter, onEventCallbackSelectPlayer);

        // Fight-state listeners exist only in live fights; End removes them under the same check.
        if (!m_bGameStateFightPlayBack)
        {
            Common.EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallbackReadlyState);
            Common.EventLib.AddListener(FightEvent.FightAnimStart, onEventCallback_FightAnimStart);
            Common.EventLib.AddListener(FightEvent.ActionState, onEventCallbackActionState);
            Common.EventLib.AddListener(FightEvent.SumaryState, onEventCallbackSumaryState);
            Common.EventLib.AddListener<long>(FightEvent.FinishState, onEventCallbackFinishState);
            DisplayFightReport(false);
            // The waiting panel stays up until onEventCallbackReadlyState hides it.
            m_kRcScript.Get("Panel_Waite").SetActive(true);
        }
        else
        {
            DisplayFightReport(true);
            m_kRcScript.Get("Panel_Waite").SetActive(false);
        }

        Common.EventLib.AddListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);

        DisplayFightReportEffect(false);
        if (!m_bGameStateFightPlayBack)
        {
            // Round 1 or later means the screen opened mid-fight, so the ready handler is replayed
            // for the current round to bring caches, music and spines up to date.
            if (FightManager.Instance.FightCurrentRound >= 1)
            {
                onEventCallbackReadlyState(FightManager.Instance.FightCurrentRound);
                if (FightManager.Instance.FightCurrentRound == 1
                    && (FightManager.Instance.FightCurrentState == FIGHT_STATE.Readly
                    && FightManager.Instance.FightCurrentState == FIGHT_STATE.Action))
                {
                    DisplayFightReport(false);
                }
                else
                {
                    DisplayFightReport(true);
                }

                // When joining during the action state, the anim-start and action handlers are
                // also replayed, and the scene switches to a living role.
                if (FightManager.Instance.FightCurrentState == FIGHT_STATE.Action)
                {
                    onEventCallback_FightAnimStart();
                    onEventCallbackActionState();
                    Common.EventLib.Broadcast(UIFightScene_Event.ChangeScene, CheckGetAliveRole(m_iRolelogicID), true, true);
                }
                else if (FightManager.Instance.FightCurrentState == FIGHT_STATE.Finish)
                {
                    GameManager.Instance.m_kGameState.m_bDestroy = true;
                }
            }
            else
            {
                // No round has started yet, so the cache holds only instance roles with their own
                // HP (bDefaultHpZero is false).
                InitPlayerCacheData(null, false);
            }
        }
    }

    /// <summary>
    /// Creates a scene for each role in the fight instance and adds a mirror-role scene when the
    /// mirror ID is not among them; for example roles {A, B} give three scenes. The closing
    /// broadcast switches to the viewed role's scene.
    /// </summary>
    void SpawnFightScene()
    {
        bool bMirrorCreated = false;
        foreach (var obj_pair in FightManager.Instance.m_kFightInstance.m_kRoleItemDict)
        {
            var itemScene = new UIFight_Scene(this, obj_pair.Value.m_iLogicID);
            itemScene.Creator("UIFight_Scene");
            itemScene.Start();
            m_kUIFight_SceneList.Add(itemScene);
            if (obj_pair.Value.m_iLogicID == FightConfig.MIRROR_ROLE_ID)
            {
                bMirrorCreated = true;
            }
        }
        if (!bMirrorCreated)
        {
            var itemScene = new UIFight_Scene(this, FightConfig.MIRROR_ROLE_ID);
            itemScene.Creator("UIFight_Scene");
            itemScene.Start();
            m_kUIFight_SceneList.Add(itemScene);
        }
        Common.EventLib.Broadcast(UIFightScene_Event.ChangeScene, m_iRolelogicID, true, true);
    }

    /// <summary>
    /// Undoes Start: it removes button and event listeners and ends the sub-panels and scenes. The
    /// static cache and m_iRolelogicID are left as they are.
    /// </summary>
    public override void End()
    {
        base.End();
        m_kButtonFightReport.GetComponent<Button>().onClick.RemoveListener(onClickButtonFightReport);
        m_kButton_AuraField.GetComponent<Button>().onClick.RemoveAllListeners();
        if (!m_bGameStateFightPlayBack)
        {
            Common.EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallbackReadlyState);
            Common.EventLib.RemoveListener(FightEvent.FightAnimStart, onEventCallback_FightAnimStart);
            Common.EventLib.RemoveListener(FightEvent.ActionState, onEventCallbackActionState);
            Common.EventLib.RemoveListener(FightEvent.SumaryState, onEventCallbackSumaryState);
            Common.EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallbackFinishState);
        }
        Common.EventLib.RemoveListener<long>(UIManager_Event.UIOperation_SelectCharacter, onEventCallbackSelectPlayer);
        Common.EventLib.RemoveListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);

        m_kUISub_Fight_Top.End();
        m_kUISub_FateAndPlayer.End();
        foreach (var kUIFight_Scene in m_kUIFight_SceneList)
        {
            kUIFight_Scene.End();
        }
        m_kUIFight_SceneList.Clear();
    }

    /// <summary>
    /// Record entries go in first; each instance role missing from the record is then added from
    /// its instance data, with HP forced to 0 when bDefaultHpZero is set. Example: record {A},
    /// instance {A, B}, flag true gives A from the record and B at HP 0. A null record yields only
    /// instance roles.
    /// </summary>
    public void InitPlayerCacheData(Dictionary<long, FightRecordRoleItem> kRoleItemDic, bool bDefaultHpZero)
    {
        m_kPlayerCacheData.Clear();
        if(kRoleItemDic != null) foreach (var itemPair in kRoleItemDic)
        {
            m_kPlayerCacheData.Add(itemPair.Key, new UIFight_CacheData(itemPair.Value));
        }

        foreach (var itemPair in FightManager.Instance.m_kFightInstance.m_kRoleItemDict)
        {
            if (!m_kPlayerCacheData.ContainsKey(itemPair.Key))
            {
                var data = new UIFight_CacheData(itemPair.Value);
                if (bDefaultHpZero)
                {
                    data.m_iCurrentHp = 0;
                }
                m_kPlayerCacheData.Add(itemPair.Key, data);
            }
        }
    }

    /// <summary>
    /// Sets the fighting flag on every cached entry: true in the action state, false at summary.
    /// </summary>
    public void SetPlayerCacheDataFighting(bool bFighting)
    {
        foreach(var kv in m_kPlayerCacheData)
        {
            kv.Value.m_bPlayingFightAnim = bFighting;
        }
    }

    /// <summary>
    /// Rebuilds the cache from the record item returned for int.MaxValue, with absent roles at HP
    /// 0. It clears the fighting flag, refreshes the panels, shows the report button with its
    /// effect, stops the running animation and plays the summary animation in every scene.
    /// </summary>
    void onEventCallbackSumaryState()
    {
        InitPlayerCacheData(FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue).m_kRoleItemDic, true);
        SetPlayerCacheDataFighting(false);
        m_kUISub_FateAndPlayer.DisplayPlayerItem(true);

        m_kUISub_Fight_Top.DisPlayerInfo();
        RefreshBattleFightMenu();
        DisplayFightReport(true);
        DisplayFightReportEffect(true);

        FightManager.Instance.m_kFightAnimation.EndPlayingAnim();
        foreach (var kUIFight_Scene in m_kUIFight_SceneList)
        {
            kUIFight_Scene.PlayAnim_Summary();
        }

        if (m_bGameStateFightPlayBack)
        {
        }
        else
        {
            // Auto-opening the report is skipped when the user setting is off or the fight is a
            // guide fight.
            if (!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoOpenReport // 没有开启自动弹出战报
                || FightManager.Instance.m_kFightInstance.m_kFightType == FIGHT_TYPE.Guide         // 是引导战斗
                )
            {
                return;
            }

            // An open aura field or an already open report also blocks the automatic report.
            if(UIManager.Instance.GetUI<UIAuraField>() != null) // 已经开启灵气花海UI
            {
                return;
            }

            var ui = UIManager.Instance.GetUI<UIFightReport>();
            if (ui != null)  // 已经开启战报UI
            {
                return;
            }
            UIManager.Instance.CreateUI<UIFightReport>(UI_LAYOUT.Normal, m_iRolelogicID);
        }
    }
    void onEventCallback_FightAnimStart()
    {
    }

    /// <summary>
    /// Stays true until the first ready event, which alone gets a full spine reset and a full
    /// parameter refresh.
    /// </summary>
    bool bFristReady = true;
    void onEventCallbackActionState()
    {
        // Rounds up to 5 get the opening track. Later rounds where the record holds exactly 2
        // roles get a second track. Otherwise a random pick applies.
        if (FightManager.Instance.FightCurrentRound <= 5)
            AudioManager.Instance.PlayBKMusic("Yinyue_kaiduan");
        else if (FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue).m_kRoleItemDic.Count == 2)
            AudioManager.Instance.PlayBKMusic("Yinyue_zhandou2");
        else
        {
            // Random.Range with int bounds returns 0 to 9, so values 6 to 9 (4 in 10) pick the
            // first track and 0 to 5 (6 in 10) the other.
            var random = UnityEngine.Random.Range(0, 10);
            if(random > 5)
                AudioManager.Instance.PlayBKMusic("Yinyue_zhujiemian");
            else
                AudioManager.Instance.PlayBKMusic("Yinyue_zhandou1");
        }

        SetPlayerCacheDataFighting(true);
        m_kUISub_FateAndPlayer.DisplayPlayerItem(true);
        RefreshAllPars();
        // Entrance runs before the action animation, because PlayAnim_ActionFight leaves the
        // scenes without a record entry in the state the entrance pass set.
        PlayAnim_ActionFight_Entrance(FightManager.Instance.FightCurrentRound);
        PlayAnim_ActionFight(FightManager.Instance.FightCurrentRound);
        // If the local user's role has no HP left, a living role is selected instead.
        // onEventCallbackSelectPlayer then switches the scene and updates m_iRolelogicID.
        long iRoleLogicID = CheckGetAliveRole(UserManager.Instance.RoleLogicID);
        if (iRoleLogicID != UserManager.Instance.RoleLogicID)
        {
            Common.EventLib.Broadcast(UIManager_Event.UIOperation_SelectCharacter, CheckGetAliveRole(UserManager.Instance.RoleLogicID));
        }
    }
    void PlayAnim_ActionFight_Entrance(int iRound)
    {
        // Reads record item iRound - 1, so round 3 uses item 2. Scenes whose role is in that item
        // play the entrance, and the rest are reset and set to idle.
        var kFightRound = FightManager.Instance.m_kFightRecord.GetFightRecordItem(iRound - 1);
        foreach (var kUIFight_Scene in m_kUIFight_SceneList)
        {
            if (kFightRound.m_kRoleItemDic.ContainsKey(kUIFight_Scene.m_iRoleLogicId))
            {
                kUIFight_Scene.PlayAnim_ActionFightEntrance(kFightRound);
            }
            else
            {
                kUIFight_Scene.ResetSpine();
                kUIFight_Scene.PlayAnim_Ready();
            }
        }
    }
    void PlayAnim_ActionFight(int iRound)
    {
        // Only scenes whose role appears in the same record item as the entrance pass play the
        // action animation.
        var kFightRound = FightManager.Instance.m_kFightRecord.GetFightRecordItem(iRound - 1);
        foreach (var kUIFight_Scene in m_kUIFight_SceneList)
        {
            if (kFightRound.m_kRoleItemDic.ContainsKey(kUIFight_Scene.m_iRoleLogicId))
            {
                kUIFight_Scene.PlayAnim_ActionFight();
            }
        }
    }
    /// <summary>
    /// Public entry for playback. It refreshes the panels, stops any running animation, resets
    /// spines from the report for that round, then plays entrance and action in that order.
    /// </summary>
    public void PlayAnim_PlayBack(int iRound)
    {
        m_kUISub_FateAndPlayer.RefreshAllParams(true);
        m_kUISub_Fight_Top.DisPlayerInfo();
        m_kUISub_FateAndPlayer.DispPlayBuff(false);
        FightManager.Instance.m_kFightAnimation.EndPlayingAnim();
        ResetPlayerSpineByRecord(iRound);
        PlayAnim_ActionFight_Entrance(iRound);
        PlayAnim_ActionFight(iRound);
    }

    /// <summary>
    /// Two passes: every scene is set to ready before any scene is reset from the report.
    /// </summary>
    void ResetPlayerSpineByRecord(int iRound)
    {
        foreach (var kUIFight_Scene in m_kUIFight_SceneList)
        {
            kUIFight_Scene.PlayAnim_Ready();
        }

        foreach (var kUIFight_Scene in m_kUIFight_SceneList)
        {
            kUIFight_Scene.ResetSpineByReport(iRound);
        }
    }

    /// <summary>
    /// Same two-pass order; bResetSpine is true only on the first ready event.
    /// </summary>
    public void ResetPlayerSpine(bool bResetSpine = false, bool bPlayAnim = false)
    {
        foreach (var kUIFight_Scene in m_kUIFight_SceneList)
        {
            kUIFight_Scene.ResetSpine(bResetSpine);
        }

        foreach (var kUIFight_Scene in m_kUIFight_SceneList)
        {
            kUIFight_Scene.PlayAnim_Ready(bPlayAnim);
        }
    }

    void onEventCallbackReadlyState(int iRound)
    {
        var _FightCurRoundItem = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue);
        // Choice of ready music: with 8 instance roles, 8 / 2 = 4, so 5 remaining roles pick the
        // first track and 4 pick the second. With 7 roles, integer division gives 3, so 4
        // remaining still counts as more than half.
        if (_FightCurRoundItem == null || _FightCurRoundItem.m_kRoleItemDic.Count > FightManager.Instance.m_kFightInstance.m_kRoleItemDict.Count / 2)
        {
            AudioManager.Instance.PlayBKMusic("Yinyue_zhunbei1");
        }
        else
        {
            AudioManager.Instance.PlayBKMusic("Yinyue_zhunbei2");
        }
        // When there is no match record for iRound - 1, the null-conditional passes null, and
        // every instance role is cached at HP 0.
        InitPlayerCacheData(FightManager.Instance.m_kFightRecord.GetMatchRecordItem(iRound - 1)?.m_kRoleItemDic, true);
        m_kRcScript.Get("Panel_Waite").SetActive(false);
        DisplayFightReportEffect(false);

        // Only the first ready event resets spines fully and refreshes all parameters; later
        // rounds refresh only the top info.
        ResetPlayerSpine(bFristReady);
        if (bFristReady)
        {
            bFristReady = false;
            RefreshAllPars();
        }
        else
        {
            m_kUISub_Fight_Top.DisPlayerInfo();
        }

        if (m_bGameStateFightPlayBack) // 回放下没有血条UI
        {
        }
        else
        {    
            // Live fights only: shows the player items and reselects a living role for the local
            // user. The aura field opens automatically while the local player still has HP.
            m_kUISub_FateAndPlayer.DisplayPlayerItem(true);
            Common.EventLib.Broadcast(UIManager_Event.UIOperation_SelectCharacter, CheckGetAliveRole(UserManager.Instance.RoleLogicID));
            //版本迭代自动弹出灵气花海  begin
            if (FightManager.Instance.FightPlayerRoleItem.m_iCurrentHP > 0)
            {
                OpenUIAuraField();
            }
            //版本迭代自动弹出灵气花海  end
        }
    }

    /// <summary>
    /// Closes an open fight report first, then shows the aura field's main panel. A new aura field
    /// is created only while the state is not Finish; otherwise ui stays null and nothing is shown.
    /// </summary>
    void OpenUIAuraField()
    {
        UIFightReport _UIfight = UIManager.Instance.GetUI<UIFightReport>();
        if (_UIfight != null)
        {
            _UIfight.End();
        }

        UIAuraField ui = UIManager.Instance.GetUI<UIAuraField>();
        if (ui == null)
        {
            if (FightManager.Instance.FightCurrentState != FIGHT_STATE.Finish)
            {
                ui = UIManager.Instance.CreateUI<UIAuraField>(UI_LAYOUT.Normal, m_iRolelogicID);
                ui.SwitchMainPanel(true);
            }
        }

        if (ui != null)
        {
            ui.SwitchMainPanel(true);
        }
    }

    void onEventCallbackSelectPlayer(long kPlayerLogicId)
    {
        // The scene switch uses the argument, and the static ID is set before the refreshes, which
        // read m_iRolelogicID.
        Common.EventLib.Broadcast(UIFightScene_Event.ChangeScene, kPlayerLogicId, true, true);
        m_iRolelogicID = kPlayerLogicId;
        m_kUISub_Fight_Top.DisPlayerInfo();
        RefreshBattleFightMenu();
    }
    void onEventCallbackFightAnimEnd(long logicId)
    {
        // When a role's animation ends, its cache entry is reinitialised from the record. In a
        // live fight, if that role is the local user's and its remaining HP is 0 or less, the
        // death UI opens on the top layer.
        foreach (var kv in FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue).m_kRoleItemDic)
        {
            if (kv.Key == logicId)
            {
                m_kPlayerCacheData[logicId].Init(kv.Value);
                if (!m_bGameStateFightPlayBack && kv.Value.m_kRemainHp <= 0)
                {
                    if(logicId == UserManager.Instance.RoleLogicID)
                    {
                        UIManager.Instance.CreateUI<UIFight_RoleDead>(UI_LAYOUT.Top);

                    }
                }
            }
        }
    }

    void onEventCallbackFinishState(long iWinPlayerLogicID)
    {
    }

    public void RefreshAllPars()
    {
        // The viewed role is replaced with a living one first, so the following refreshes all show
        // that role.
        m_iRolelogicID = CheckGetAliveRole(m_iRolelogicID);
        m_kUISub_FateAndPlayer.RefreshAllParams();
        m_kUISub_Fight_Top.DisPlayerInfo();
        m_kUISub_FateAndPlayer.DispPlayBuff(false);
        RefreshBattleFightMenu();
    }

    /// <summary>
    /// Returns the input unchanged when there is no record item. Otherwise it returns the input if
    /// that role is alive, else the first living role in iteration order, else 0 when no role is
    /// alive. Example: {A: 0 HP, B: 50, C: 30} with input A gives B. With input C, B is noted
    /// first, then C matches and wins.
    /// </summary>
    long CheckGetAliveRole(long iRoleLogicID)
    {
        long iLogicAliveId = 0;
        var _FightCurRoundItem = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue);
        if (_FightCurRoundItem == null)
        {
            return iRoleLogicID;
        }
        foreach (var kv in _FightCurRoundItem.m_kRoleItemDic)
        {
            if (kv.Key == iRoleLogicID && kv.Value.m_kRemainHp > 0)
            {
                iLogicAliveId = iRoleLogicID;
                break;
            }
            if (iLogicAliveId == 0 && kv.Value.m_kRemainHp > 0)
            {
                iLogicAliveId = kv.Key;
            }
        }
        return iLogicAliveId;
    }

    void DisplayFightReport(bool enable)
    {
        m_kButtonFightReport.SetActive(enable);
    }
    void DisplayFightReportEffect(bool blighting)
    {
        // The button's first child is the highlight effect, shown at summary and hidden on ready.
        m_kButtonFightReport.transform.GetChild(0).gameObject.SetActive(blighting);

    }
    public void onClickButtonFightReport()
    {
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick");
        UIManager.Instance.CreateUI<UIFightReport>(UI_LAYOUT.Normal, m_iRolelogicID);
    }

    public void RefreshBattleFightMenu()
    {
        // A missing record item is replaced by an empty one, so the lookups below still get an
        // item to query.
        FightRecordRoundItem kFightRecordRoundItem = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue) ?? new FightRecordRoundItem();
        FightRecordRoleItem kPlayerItem = kFightRecordRoundItem.GetFightRecordRoleItem(m_iRolelogicID);
        FightRecordRoleItem kItemAgainst = kFightRecordRoundItem.GetFightRecordRoleItem(kPlayerItem.m_kAgainstRoleID);
        if (!m_bGameStateFightPlayBack)
        {
            // Live fights make sure the viewed role has a cache entry, because the HP check below
            // uses the indexer.
            if (!m_kPlayerCacheData.ContainsKey(m_iRolelogicID))
            {
                m_kPlayerCacheData.Add(m_iRolelogicID, new UIFight_CacheData(kPlayerItem));
                Common.LoggerLib.Debug(string.Format("m_kPlayerCacheData {0} not found", m_iRolelogicID));
            }

            //相同轮次血量为0，用信息界面替换战斗面板
            if (FightManager.Instance.FightCurrentState == FIGHT_STATE.Action 
                && m_kPlayerCacheData[m_iRolelogicID].m_iCurrentHp > 0)
            {
                // During action with the viewed role alive, the home-field role takes the left
                // panel and the opponent the right. Otherwise the viewed role is shown alone on
                // the left and the right panel is hidden.
                DisPlayerInfo(kPlayerItem, kPlayerItem.m_bHomeFiled).SetActive(true);
                DisPlayerInfo(kItemAgainst, !kPlayerItem.m_bHomeFiled).SetActive(true);
            }
            else
            {
                DisPlayerInfo(kPlayerItem, true).SetActive(true);
                m_kRightPlayerInfo.SetActive(false);
            }
        }
        else
        {
            // Playback always shows both sides, placed by home field.
            DisPlayerInfo(kPlayerItem, kPlayerItem.m_bHomeFiled).SetActive(true);
            DisPlayerInfo(kItemAgainst, !kPlayerItem.m_bHomeFiled).SetActive(true);
        }
    }

    /// <summary>
    /// Fills the left or right panel with head icon, name and HP, and returns the panel so the
    /// caller activates it.
    /// </summary>
    GameObject DisPlayerInfo(FightRecordRoleItem kFightRecordRoleItem, bool bLeft)
    {
        GameObject kGo = bLeft ? m_kLeftPlayerInfo : m_kRightPlayerInfo;
        var refer = kGo.GetComponent<ReferenceCollector>();
        Sprite _Sprite = UIManager.Instance.GetImageSprite(kFightRecordRoleItem.PlayerCharacterHeadIcon, "dynui_playerpic");
        var _ImageSprite = refer.Get("Image_HeadPic");
        _ImageSprite.gameObject.GetComponent<Image>().sprite = _Sprite;

        var _TextName = refer.Get("Text_Name");
        _TextName.GetComponent<Text>().text = kFightRecordRoleItem.RoleName;

        ResetHP(kGo, kFightRecordRoleItem);

        return kGo;
    }

    void ResetHP(GameObject kGo, FightRecordRoleItem kFightRecordRoleItem)
    {
        ReferenceCollector refer = kGo.GetComponent<ReferenceCollector>();
        refer.Get("Image_SmallSkill").SetActive(false);
        // In playback and during action the bars are left as they are; only the small-skill image
        // is hidden.
        if (m_bGameStateFightPlayBack || FightManager.Instance.FightCurrentState == FIGHT_STATE.Action)
            return;

        refer.Get("Image_ZhouTianHpPer").GetComponent<Image>().fillAmount = 1;
        refer.Get("Image_DanTianHpPer").GetComponent<Image>().fillAmount = 1;
        // Both bars are shown full, with max/max in thousands plus a suffix: a maximum of 12500
        // becomes 12.50/12.50. The width of 4 only pads shorter results.
        refer.Get("Text_DanTianHp").GetComponent<Text>().text = string.Format("{0,4:0.00'千'}/{1,4:0.00'千'}", kFightRecordRoleItem.m_iMaxHp_DanTian / 1000f, kFightRecordRoleItem.m_iMaxHp_DanTian / 1000f);
        refer.Get("Image_DanTianHpPer").GetComponent<Image>().color = UILib.HexToColor("58B83F");
        refer.Get("Text_ZhouTianHp").GetComponent<Text>().text = string.Format("{0,4:0.00'千'}/{1,4:0.00'千'}", kFightRecordRoleItem.m_iMaxHp_ZhouTian / 1000f, kFightRecordRoleItem.m_iMaxHp_ZhouTian / 1000f);
        refer.Get("Image_ZhouTianHpPer").GetComponent<Image>().color = UILib.HexToColor("58B83F");
    }

    void onClickButtonPlayerInfo(long playerlogicID)
    {
        UIManager.Instance.CreateUI<UIAuraField>(UI_LAYOUT.Normal, playerlogicID);
    }

    public override void Update(float dt)
    {
        base.Update(dt);

        // The top bar is updated only once Start has created it.
        m_kUISub_Fight_Top?.Update(dt);
    }
}
