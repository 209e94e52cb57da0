/*
 * Drives the main menu screen. Start looks up widgets through m_kRcScript, wires the buttons and
 * the gold and diamond sub-widgets, and freezes the character panel animation on its first frame.
 * It then fills in the player info and character art, and opens at most one guide or dialogue
 * window. Matching runs on server events: the Start button sends a match request, and the
 * matching-result event swaps Start for a Matching button whose timer Update advances. The
 * fight-start event plays the entry animation and, two seconds later, switches the game state to
 * fight loading. Update also refreshes phone status and pops random character speech bubbles, and
 * End unsubscribes the event callbacks that Start registered.
 */
using System;
using AutoGen;
using Common;
using DG.Tweening;
using Protocol;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// 主界面
/// </summary>
public class UIMainMenu : UIBase
{
    // 创建
    public override void Start(params object[] p)
    {
        // 先覆盖音效
        m_kOpenAudioName = "";
        m_kCloseAudioName = "";

        // The two audio names are cleared just above, so base.Start runs with empty names; moving
        // this call above them would let the base see the old values.
        base.Start(p);

        AudioManager.Instance.PlayBKMusic("Yinyue_zhujiemian");

        // The character panel is forced active here, and PlayAnim_EnterGame later drives the
        // Animator on this same object.
        m_kPanelCharacters = m_kRcScript.Get("Panel_Characters");
        m_kPanelCharacters.SetActive(true);

        // 调整动画
        var anim = m_kPanelCharacters.GetComponent<Animator>();
        // Playing at normalized time 0 with speed 0 and then calling Update(0) applies the first
        // frame's pose at once. The panel stays frozen on ChuChang_7 until PlayAnim_EnterGame sets
        // speed back to 1.
        anim.Play("ChuChang_7", 0, 0);
        anim.speed = 0;
        anim.Update(0);

        // ←----- 玩家信息
        m_kButtonPlayerInformation = m_kRcScript.Get("Button_HeadFrame");
        m_kButtonPlayerInformation.GetComponent<Button>().onClick.AddListener(onClickButtonPlayerInformation);

        // ←----- 开始游戏
        m_kButtonStart = m_kRcScript.Get("Button_Start").GetComponent<Button>();
        m_kButtonStart.onClick.AddListener(onClickButtonStart);
        // Start and Matching act as a pair: only one is visible at a time. Start is shown on
        // entry, and the server result events toggle them.
        m_kButtonStart.gameObject.SetActive(true);
        m_kButtonStart.interactable = true;
        m_kButtonMatching = m_kRcScript.Get("Button_Matching").GetComponent<Button>();
        m_kButtonMatching.onClick.AddListener(onClickButtonCancelMatching);
        m_kButtonMatching.gameObject.SetActive(false);
        m_kButtonMatching.interactable = true;
        // The Matching button's first child holds the elapsed-time label that Update rewrites
        // while matching.
        m_kTextMatchingTime = m_kButtonMatching.transform.GetChild(0).GetComponent<Text>();

        // ←----- 英雄按钮
        m_kButtonHero = m_kRcScript.Get("Button_Hero");
        // Each button found here has a matching RemoveListener in End, so a new button needs both.
        m_kButtonHero.GetComponent<Button>().onClick.AddListener(onClickButtonHero);

        // ←----- 武功按钮
        m_kButtonKongFu = m_kRcScript.Get("Button_KongFu");
        m_kButtonKongFu.GetComponent<Button>().onClick.AddListener(onClickButtonKongFu);

        // ←----- 成就按钮
        m_kButtonFightAcc = m_kRcScript.Get("Button_Acc");
        m_kButtonFightAcc.GetComponent<Button>().onClick.AddListener(onClickButtonAcc);

        // ←----- 抽蛊虫按钮
        m_kButton_LotterySkill = m_kRcScript.Get("Button_LotterySkill");
        m_kButton_LotterySkill.GetComponent<Button>().onClick.AddListener(onClickButton_LotterySkill);
        m_kButton_OwnerSkill = m_kRcScript.Get("Button_OwnerSkill");
        m_kButton_OwnerSkill.GetComponent<Button>().onClick.AddListener(onClickButton_OwnerSkill);

        // ←----- 难度按钮
        m_kButtonFightDiff = m_kRcScript.Get("Button_Diff");
        m_kButtonFightDiff.GetComponent<Button>().onClick.AddListener(onClickButtonDiffMenu);

        // ←----- 设置按钮
        m_kButtonSetting = m_kRcScript.Get("Button_Setting");
        m_kButtonSetting.GetComponent<Button>().onClick.AddListener(onClickButtonSetting);

        // ←----- 排行榜按钮
        m_kButtonRankingList = m_kRcScript.Get("Button_RankingList");
        m_kButtonRankingList.GetComponent<Button>().onClick.AddListener(onClickButtonRankingList);

        // ←----- 金币
        m_kUISub_Common_Gold = new UISub_Common_Gold();
        m_kUISub_Common_Gold.Creator(m_kRcScript.Get("UISub_Common_Gold"));
        m_kUISub_Common_Gold.Start(this);

        // ←----- 钻石
        m_kUISub_Common_Diamond = new UISub_Common_Diamond();
        m_kUISub_Common_Diamond.Creator(m_kRcScript.Get("UISub_Common_Diamond"));
        m_kUISub_Common_Diamond.Start(this);

        // ←----- 角色名
        m_kRoleName = m_kRcScript.Get("Text_RoleName");
        m_kObjectBubble = m_kRcScript.Get("Image_Bubble");
        m_kObjectBubble.SetActive(false);

        // 隐藏难度按钮
        m_kButtonFightDiff.SetActive(false);

        // 难度选择
        SelectMode(m_kCurrentMode);

        {
            int id = UserManager.Instance.CharacterID;
            // SelectCharacter also calls DisPlayerInfo, so this one call fills the name, level,
            // rank, frame, head icon and Spine art.
            SelectCharacter(id);
        }

        // 判断是否开始引导
        if (!GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstEnterMainmenu))
        {
            // 是否开始第一次提问
            UIManager.Instance.CreateUI<UIGuide_Question>(UI_LAYOUT.Normal);
        }
        else if (!GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstFight))
        {
            // 是否开始第一次战斗
            UIManager.Instance.CreateUI<UIGuide_Question>(UI_LAYOUT.Normal);
        }
        else if (!GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstChangename))
        {
            // 是否开始引导改名
            UIManager.Instance.CreateUI<UiMainRename>(UI_LAYOUT.Normal);
            // Both windows are created together, so the rename panel and the dialogue of this
            // branch open at the same time.
            UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200125, DIALOGUE_TYPE.EndQuestion_ChangeName);
        }
        else if (!LocalSave.Instance.m_kSaveData.m_kUserCache.m_kSelectedCharacterId
                     .Contains(UserManager.Instance.CharacterID))
        {
            // 首次选择角色开始对话
            LocalSave.Instance.m_kSaveData.m_kUserCache.m_kSelectedCharacterId.Add(UserManager.Instance.CharacterID);
            // This branch is reached only when all three guide steps are complete. The character
            // id is recorded and saved before the dialogue opens, so each character's entry
            // dialogue shows only once across sessions.
            LocalSave.Instance.DoThreadSave();
            UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, UserManager.Instance.EnterDialogue,
                DIALOGUE_TYPE.EnterGame);
        }

        // These subscriptions are mirrored one-for-one in End; a listener left behind would fire
        // on a destroyed menu.
        EventLib.AddListener<MG_CG_NOTIFY_FIGHT_START>(FightEvent.EnterFight, onEventCallback_EnterGame);
        EventLib.AddListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        EventLib.AddListener<int>(UserHelper_Event.ChangeRoleFrameID, onEventCallBack_ChangeRoleFrameID);
        EventLib.AddListener<int>(UserHelper_Event.ChangeRoleHeadIconID, onEventCallBack_ChangeRoleHeadIconID);
        EventLib.AddListener(GameManager_Event.GameServer2Client_RltMatchingFight, onEventCallBack_RltMatchingFight);
        EventLib.AddListener(GameManager_Event.GameServer2Client_RltCancelMatchingFight,
            onEventCallBack_RltCancelMatchingFight);
        EventLib.AddListener<int>(UserHelper_Event.ChangeRoleCharacterID, onEventCallBack_ChangeRoleCharacterID);

        // Registers the red-dot check for the achievement button; End removes it first thing.
        CheckButtonDirty();
    }

    /// <summary>
    /// The int argument is ignored, and the id is read again from UserManager.
    /// </summary>
    private void onEventCallBack_ChangeRoleCharacterID(int obj)
    {
        int id = UserManager.Instance.CharacterID;
        SelectCharacter(id);
    }


    private void onEventCallBack_ChangeRoleFrameID(int iID)
    {
        // Resolves the frame id to an asset name and loads the sprite from the dynui_playerpic
        // group, the same path DisPlayerInfo uses.
        var assetName = Config_PlayerCharacterAsset_Frame.Instance.Get(iID).kAssetName;
        var sprite = UIManager.Instance.GetImageSprite(assetName, "dynui_playerpic");
        m_kRcScript.Get("Image_Frame").GetComponent<Image>().sprite = sprite;
    }

    private void onEventCallBack_ChangeRoleHeadIconID(int iID)
    {
        // Same lookup as the frame handler, but from the head-icon config into Image_HeadPic.
        var assetName = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(iID).kAssetName;
        var sprite = UIManager.Instance.GetImageSprite(assetName, "dynui_playerpic");
        m_kRcScript.Get("Image_HeadPic").GetComponent<Image>().sprite = sprite;
    }

    /// <summary>
    /// Fills the header from UserManager's cached asset. It is called from SelectCharacter, so it
    /// reruns whenever the character changes.
    /// </summary>
    void DisPlayerInfo()
    {
        var data = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData;

        m_kRoleName.GetComponent<OutLineText>().text = UserManager.Instance.m_kUserAsset.m_kRoleName;
        m_kRcScript.Get("Text_HeroLevel").GetComponent<OutLineText>().text = "<size=45>等级：</size>" + data.Level;

        // The rank config supplies both the short name and the small icon.
        var t = Config_ScoreRaceRank.Instance.Get(UserManager.Instance.m_kUserAsset.ScoreRaceRank);
        m_kRcScript.Get("Text_HeroRank").GetComponent<OutLineText>().text = t.kSmallName;

        var s = UIManager.Instance.GetImageSprite(t.kSmallIcon, "dynui_common");
        // When the icon sprite is null, the image is hidden rather than shown blank.
        m_kRcScript.Get("Image_HeroRank").SetActive(s != null);
        m_kRcScript.Get("Image_HeroRank").GetComponent<Image>().sprite = s;

        // 头像
        {
            // The ?. and null check skip a missing config entry, which leaves the sprite that is
            // already shown.
            var assetName = Config_PlayerCharacterAsset_Frame.Instance.Get(data.CharacterFrameID)?.kAssetName;
            if (assetName != null)
            {
                var sprite = UIManager.Instance.GetImageSprite(assetName, "dynui_playerpic");
                m_kRcScript.Get("Image_Frame").GetComponent<Image>().sprite = sprite;
            }

            assetName = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(data.CharacterHeadIconID)?.kAssetName;
            if (assetName != null)
            {
                var sprite = UIManager.Instance.GetImageSprite(assetName, "dynui_playerpic");
                m_kRcScript.Get("Image_HeadPic").GetComponent<Image>().sprite = sprite;
            }
        }
    }

    /// <summary>
    /// Looks up the character's iRandomDialogue, whose kContent holds two DialogueDetail ids split
    /// by '|' (low|high). With i == -1 it picks a random id in [low, high]. Otherwise it uses low +
    /// i, so with "100|104" and i = 2 the id is 102.
    /// </summary>
    void RandomDisplayCharaDialogue(int i = -1)
    {
        var dZhCn = Config_PlayerCharacter.Instance.Get(UserManager.Instance.CharacterID);

        if (dZhCn == null)
        {
            LoggerLib.Error($"Config_PlayerCharacter not found Id ： {UserManager.Instance.CharacterID}");
            return;
        }

        var dialogue = Config_Dialogue.Instance.Get(dZhCn.iRandomDialogue);
        if (dialogue == null)
        {
            LoggerLib.Error($"Config_Dialogue not found Id ： {dZhCn.iRandomDialogue}");
            return;
        }

        var p = dialogue.kContent;
        var a = p.Split('|');

        int id;

        if (i == -1)
        {
            // The integer Random.Range excludes its max, hence the +1: "100|104" yields 100 to 104
            // inclusive.
            id = Random.Range(int.Parse(a[0]), int.Parse(a[1]) + 1);
        }
        else
        {
            id = int.Parse(a[0]) + i;
        }

        var dialogueDetail = Config_DialogueDetail.Instance.Get(id);
        if (dialogueDetail == null)
        {
            LoggerLib.Error($"Config_DialogueDetail not found Id ： {id}");
            return;
        }

        var hhh = dialogueDetail.kContent;


        m_kObjectBubble.transform.GetChild(0).GetComponent<Text>().text = hhh;
        m_kObjectBubble.SetActive(true);
        // The bubble hides after 5 seconds. The m_bDestory check keeps the delayed callback from
        // touching the bubble once the menu has been destroyed.
        UtilsLib.InvokeDelay(() =>
        {
            if (!m_bDestory)
            {
                m_kObjectBubble.SetActive(false);
            }
        }, new WaitForSeconds(5));
    }

    // 每帧更新
    public override void Update(float dt)
    {
        // dt is treated as milliseconds here: the matching timer divides by 1000, and the
        // countdowns are in thousands.
        base.Update(dt);

        // 断更心跳包时间
        iHeartCutDown -= dt;
        // iHeartCutDown starts at 0, so the first frame with a positive dt refreshes at once, and
        // then about once every 1000 ms.
        if (iHeartCutDown < 0)
        {
            iHeartCutDown = 1000;
            UILib.RefreshPhoneStatus(m_kRcScript);
        }

        // 匹配计时器
        if (m_kButtonMatching.gameObject.activeInHierarchy)
        {
            // Accumulates seconds as a float; the int cast truncates, so 2.9 s displays as 2.
            iMatchingTime += dt / 1000;
            m_kTextMatchingTime.text = UILib.IntToTime((int)iMatchingTime);
        }

        // 角色对话计时器
        iCharaDialogueCutDownTime -= dt;
        if (iCharaDialogueCutDownTime < 0)
        {
            // The integer Range gives 20 to 29, so the next bubble comes 20 to 29 seconds later;
            // the first comes at 5 s from the field initializer.
            iCharaDialogueCutDownTime = Random.Range(20, 30) * 1000;
            RandomDisplayCharaDialogue();
        }
    }

    // 红点
    private void CheckButtonDirty()
    {
        // The predicate is handed to AssetDirtyManager to evaluate, and the dot shows when either
        // the normal or the fight reward flag is set.
        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kButtonFightAcc,
            (() => AssetDirtyManager.Instance.m_bNeedAcceptReward_Normal ||
                   AssetDirtyManager.Instance.m_bNeedAcceptReward_Fight));
    }

    // 销毁
    public override void End()
    {
        // Removed before base.End, while m_kButtonFightAcc is still valid.
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButtonFightAcc);

        // 取消监听
        m_kButtonStart.GetComponent<Button>().onClick.RemoveListener(onClickButtonStart);
        m_kButtonHero.GetComponent<Button>().onClick.RemoveListener(onClickButtonHero);
        m_kButtonKongFu.GetComponent<Button>().onClick.RemoveListener(onClickButtonKongFu);
        m_kButtonFightAcc.GetComponent<Button>().onClick.RemoveListener(onClickButtonAcc);
        m_kButton_LotterySkill.GetComponent<Button>().onClick.RemoveListener(onClickButton_LotterySkill);
        m_kButton_OwnerSkill.GetComponent<Button>().onClick.RemoveListener(onClickButton_OwnerSkill);
        m_kButtonFightDiff.GetComponent<Button>().onClick.RemoveListener(onClickButtonDiffMenu);
        m_kButtonSetting.GetComponent<Button>().onClick.RemoveListener(onClickButtonSetting);
        m_kButtonPlayerInformation.GetComponent<Button>().onClick.RemoveListener(onClickButtonPlayerInformation);
        m_kButtonRankingList.GetComponent<Button>().onClick.RemoveListener(onClickButtonRankingList);
        EventLib.RemoveListener<MG_CG_NOTIFY_FIGHT_START>(FightEvent.EnterFight, onEventCallback_EnterGame);
        EventLib.RemoveListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        EventLib.RemoveListener(GameManager_Event.GameServer2Client_RltMatchingFight,
            onEventCallBack_RltMatchingFight);
        EventLib.RemoveListener(GameManager_Event.GameServer2Client_RltCancelMatchingFight,
            onEventCallBack_RltCancelMatchingFight);
        EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleFrameID, onEventCallBack_ChangeRoleFrameID);
        EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleHeadIconID, onEventCallBack_ChangeRoleHeadIconID);
        EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleCharacterID, onEventCallBack_ChangeRoleCharacterID);
        // The sub-widgets were started with this menu as owner, so they are ended here before the
        // base teardown.
        m_kUISub_Common_Gold.End();
        m_kUISub_Common_Diamond.End();

        base.End();
    }


    // 开始游戏
    private void onClickButtonStart()
    {
        // The same two guards open every click handler: no action during a guide or after
        // destruction.
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        // 防影响按钮
        m_kButtonMatching.interactable = false;
        UtilsLib.InvokeDelay(() =>
        {
            m_kButtonMatching.interactable = true;
        }, new WaitForSeconds(1));

        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui01");
        AudioManager.Instance.PlayBKMusic("");
        AudioManager.Instance.PlayBKMusic("Yinyue_pipeizhong");
        // 清理特效
        EffectManager.Instance.ClearEffect("Fx_ui_zhiyin");

        // Local data is saved before matching starts.
        LocalSave.Instance.DoThreadSave();

        // The Start/Matching swap isn't done here; it waits for the RltMatchingFight event. The
        // battle id is a fixed constant whatever m_kCurrentMode holds.
        ReqEnterGame(4004);
    }    
    
    // 取消匹配
    private void onClickButtonCancelMatching()
    {
        // 防影响按钮
        m_kButtonStart.interactable = false;
        // Mirrors the lock in onClickButtonStart: Start comes back at this spot after the cancel
        // reply, so it is locked for 1 s.
        UtilsLib.InvokeDelay(() =>
        {
            m_kButtonStart.interactable = true;
        }, new WaitForSeconds(1));

        
        AudioManager.Instance.PlayBKMusic("Yinyue_zhujiemian");

        // The buttons are not swapped here; onEventCallBack_RltCancelMatchingFight restores Start
        // when the server confirms.
        var request = new Client2GameServer_ReqCancelMatchingFight_Sender();
        request.Send(NetHelper.GetGameServerSession());
    }
    // 匹配响应
    private void onEventCallBack_RltMatchingFight()
    {
        // Resets the timer that Update advances while the Matching button is active, so each match
        // shows 0 first.
        iMatchingTime = 0;
        m_kTextMatchingTime.text = UILib.IntToTime((int)iMatchingTime);
        m_kButtonStart.gameObject.SetActive(false);
        m_kButtonMatching.gameObject.SetActive(true);
    }
    // 取消匹配响应
    private void onEventCallBack_RltCancelMatchingFight()
    {
        // Restores the pre-match layout; the matching timer stops because Update checks whether
        // the Matching button is active.
        m_kButtonStart.gameObject.SetActive(true);
        m_kButtonMatching.gameObject.SetActive(false);
    }

    public void ReqEnterGame(int iBattleID)
    {
        Client2GameServer_ReqMatchingFight_Sender req = new Client2GameServer_ReqMatchingFight_Sender();
        // The message carries only the battle id; the result arrives later as a GameManager_Event.
        req.m_kMessage.BattleID = iBattleID;
        req.Send(NetHelper.GetGameServerSession);
    }

    private void onEventCallBack_ChangeRoleName(string kNewRoleName)
    {
        // The name object is reactivated in case it was hidden, then given the new name.
        m_kRoleName.SetActive(true);
        m_kRoleName.GetComponent<OutLineText>().text = kNewRoleName;
    }


    /// <summary>
    /// Disabling the raycaster blocks all clicks on this menu during the transition, because the
    /// state change follows 2 seconds later.
    /// </summary>
    private void onEventCallback_EnterGame(MG_CG_NOTIFY_FIGHT_START kMessage)
    {
        //关射线
        m_kGraphicRaycaster.enabled = false;
        // 关匹配按钮
        m_kButtonMatching.gameObject.SetActive(false);
        // 开场动画
        PlayAnim_EnterGame(m_kCurrentMode == FIGHT_Mode.Net_8 ? "ChuChang_7" : "ChuChang_3");
        // 等待动画执行完
        Sequence s = DOTween.Sequence();
        // The 2 s interval gives the entry animation time to play before the state switch.
        s.AppendInterval(2);
        s.AppendCallback(() =>
        {
            // 开始战斗
            var gs = GameManager.Instance.ChangeGameState(GAME_STATE.FightLoading, true);
            // If ChangeGameState returns null, the fight message is dropped and nothing more
            // happens here.
            if (gs == null)
            {
                return;
            }

            (gs as GameStateFightLoading).Start(kMessage);
        });
    }

    /// <summary>
    /// Spine track 0 plays taitou_Anim once, then the queued taitou_idle_Anim loops. The Animator
    /// frozen in Start is restarted by setting speed back to 1. With kAnim null, the current
    /// Animator state just resumes.
    /// </summary>
    void PlayAnim_EnterGame(string kAnim = null)
    {
        AudioManager.Instance.PlayAudioEffect("Audio_Start2");
        m_kMainCharacterSpine.AnimationState.SetAnimation(0, "taitou_Anim", false);
        m_kMainCharacterSpine.AnimationState.AddAnimation(0, "taitou_idle_Anim", true, 0);
        m_kPanelCharacters.SetActive(true);

        Animator anim = m_kPanelCharacters.GetComponent<Animator>();


        if (kAnim != null)
        {
            // Restarts the clip from normalized time 0 on layer 0.
            anim.Play(kAnim, 0, 0);
        }

        anim.speed = 1;
        anim.Update(0);
        // The mode is assigned directly rather than through SelectMode, which leaves the Text_Diff
        // label as it was.
        m_kCurrentMode = FIGHT_Mode.Net_8;
        AudioManager.Instance.PlayAudioEffect("Audio_Start1");
    }

    // 主角色信息
    private void onClickButtonPlayerInformation()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        // Opens on the Normal layer, the same as most panels opened from this menu.
        UIManager.Instance.CreateUI<UIPlayerInformation>(UI_LAYOUT.Normal);
    }

    // 点击成就
    private void onClickButtonAcc()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        // The red dot set up in CheckButtonDirty marks this button.
        UIManager.Instance.CreateUI<UIMainAchievement>(UI_LAYOUT.Normal);
    }

    // 点击蛊虫抽取
    private void onClickButton_LotterySkill()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        // The draw panel opens on the Normal layer.
        UIManager.Instance.CreateUI<UIMainLotterySkill>(UI_LAYOUT.Normal);
    }

    // 点击蛊虫管理
    private void onClickButton_OwnerSkill()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        // The owned-items panel opens on the Normal layer.
        UIManager.Instance.CreateUI<UIMainOwnerSkill>(UI_LAYOUT.Normal);
    }


    // 点击难度
    private void onClickButtonDiffMenu()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        // Unlike the other panels, this one opens on the UiModule layer and is handed this menu's
        // root object and the menu itself.
        UIManager.Instance.CreateUI<UITipsMainLevelSelect>(UI_LAYOUT.UiModule, m_kUIObject, this);
    }

    // 点击设置
    private void onClickButtonSetting()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        // Settings also open on the Normal layer.
        UIManager.Instance.CreateUI<UISetting>(UI_LAYOUT.Normal);
    }

    // 点击排行榜
    private void onClickButtonRankingList()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        // The ranking panel opens on the Normal layer.
        UIManager.Instance.CreateUI<UIMainRankList>(UI_LAYOUT.Normal);
    }

    // 选择角色
    public void SelectCharacter(int characterId)
    {
        // The player info refreshes before the config check, so it updates even when the character
        // config is missing.
        DisPlayerInfo();
        Config_PlayerCharacter_Object c = Config_PlayerCharacter.Instance.Get(characterId);
        if (c == null)
        {
            LoggerLib.Error($"配置缺失 Config_PlayerCharacter：{characterId}");
            return;
        }

        // The Spine object is looked up again on each call, and the field is overwritten.
        m_kMainCharacter = m_kRcScript.Get("SpineMainCharacter");
        // 立绘
        m_kMainCharacterSpine = m_kMainCharacter.GetComponent<SkeletonGraphic>();
        m_kMainCharacterSpine.skeletonDataAsset = UILib.GetSkeletonDataAsset(c.kMainMenuModel);
        // Initialize(true) rebuilds the skeleton for the new data asset; AnimationState is only
        // used after this.
        m_kMainCharacterSpine.Initialize(true);
        // Loops the head-down idle; PlayAnim_EnterGame switches it to the head-up clips.
        m_kMainCharacterSpine.AnimationState.SetAnimation(0, "ditou_idle_Anim", true);
    }

    // 点击英雄
    private void onClickButtonHero()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        // The hero panel opens on the Normal layer.
        UIManager.Instance.CreateUI<UIMainHero>(UI_LAYOUT.Normal);
    }

    // 设置模式
    public void SelectMode(FIGHT_Mode i)
    {
        // The mode is stored first; modes other than the two cases keep the default "难度" label.
        m_kCurrentMode = i;
        string name = "难度";
        switch (i)
        {
            case FIGHT_Mode.Single_8:
                name = "单机8人";
                break;
            case FIGHT_Mode.Net_8:
                name = "联机8人";
                break;
        }

        // Text_Diff is the only visible result of a mode change.
        m_kRcScript.Get("Text_Diff").GetComponent<Text>().text = name;
    }

    // 点击武功
    private void onClickButtonKongFu()
    {
        if (m_bIsGuiding)
        {
            return;
        }

        if (m_bDestory)
        {
            return;
        }

        // The martial-arts panel opens on the Normal layer.
        UIManager.Instance.CreateUI<UIMainSkill>(UI_LAYOUT.Normal);
    }

    #region 变量

    // 引导状态
    private bool m_bIsGuiding = false;
    /// <summary>
    /// Also chooses ChuChang_7 over ChuChang_3 in onEventCallback_EnterGame.
    /// </summary>
    private FIGHT_Mode m_kCurrentMode = FIGHT_Mode.Net_8; // 目前模式
    /// <summary>
    /// In the same millisecond units as dt in Update.
    /// </summary>
    private float iCharaDialogueCutDownTime = 5 * 1000; // 设置首次要5秒后弹窗

    #endregion

    #region UI内建物体

    /// <summary>
    /// Public, unlike the other widget fields.
    /// </summary>
    public Button m_kButtonStart; // 开始游戏按钮
    private Button m_kButtonMatching; // 匹配中按钮
    private Text m_kTextMatchingTime; // 匹配中时间
    private GameObject m_kButtonHero; // 点击英雄按钮   
    private GameObject m_kButtonKongFu; // 武功按钮
    private GameObject m_kButtonFightAcc; // 战斗成就按钮 
    private GameObject m_kButton_LotterySkill; // 抽蛊虫按钮 
    private GameObject m_kButtonFightDiff; // 战斗难度按钮
    private GameObject m_kButtonSetting; // 设置按钮
    private GameObject m_kButtonPlayerInformation; // 玩家信息
    private GameObject m_kPanelCharacters; // 主菜单立绘动画
    private GameObject m_kMainCharacter; // 立绘
    private SkeletonGraphic m_kMainCharacterSpine; // 立绘
    private GameObject m_kRoleName; // 角色名
    private GameObject m_kObjectBubble; //美少女吐槽
    /// <summary>
    /// Milliseconds until the next phone-status refresh; it starts at 0.
    /// </summary>
    private float iHeartCutDown;
    /// <summary>
    /// Elapsed matching time in seconds, reset by onEventCallBack_RltMatchingFight.
    /// </summary>
    private float iMatchingTime;
    private GameObject m_kButtonRankingList; // 排行榜按钮
    private GameObject m_kButton_OwnerSkill; // 蛊虫管理按钮

    /// <summary>
    /// Created and started in Start, and ended in End.
    /// </summary>
    private UISub_Common_Gold m_kUISub_Common_Gold;

    private UISub_Common_Diamond m_kUISub_Common_Diamond;
    #endregion
}
