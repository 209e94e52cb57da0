/*
 * Two fight-screen UI sub-panels: a per-participant row and a top bar. Each row shows one role's
 * name, lineup count, coin and HP. It reads recorded values when the game state was playback at
 * construction and live dynamic values otherwise. Clicking a row broadcasts a select-character
 * event, which each started row handles to move its highlight. A win/lose animation refreshes HP
 * from the cache after a 3.3 s DOTween delay. The top bar shows round, phase, countdown, coin and
 * lineup for the selected role in UIFight.m_iRolelogicID, and refreshes when buy, sell or enhance
 * events arrive for that role. Start registers listeners and End removes them, so the two must be
 * paired.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Random = System.Random;

public class UISub_FateAndPlayer_PlayerItem : UISubBase
{
    /// <summary>
    /// Captured once in the constructor and never re-read; it picks the recorded m_i fields over
    /// the iDyn fields in RefreshPlayerInfo.
    /// </summary>
    bool m_bGameStateFightPlayBack; 
    /// <summary>
    /// Record this row displays; its m_RoleLogicID drives the select, self and mirror checks.
    /// </summary>
    private FightRecordRoleItem m_kFightRecordItem;

 
    //渲染控件
    private GameObject m_kImage_Selecting;
    private GameObject m_kAnimation_WinOrLose;
    private GameObject m_kImage_SelfPlayer;

    private GameObject m_kImage_HPbg;
    private GameObject m_kImage_MirrorHp;
    private GameObject m_kImage_DedBG;

    private Text m_kText_Name;
    private Text m_kText_Count;
    private Text m_kText_Money;
    private Text m_kText_HP;
    private Image m_kImage_HP;
    private Image m_kImage_PlayerIcon;

    /// <summary>
    /// Pending delayed HP refresh started by PlayAnimation_WinOrLose. It is killed before each
    /// rebuild, in RefreshPlayerInfo and in End, so an old callback cannot overwrite HP later.
    /// </summary>
    private Sequence m_kSequence;
    
    public UISub_FateAndPlayer_PlayerItem(FightRecordRoleItem kFightRecordItem)
    {
        m_kFightRecordItem = kFightRecordItem;
        m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        // These lookups must run before RefreshPlayerInfo or onEventCallbackSelectPlayer, which
        // dereference the fields without null checks.
        m_kImage_Selecting = m_kRcScript.Get("Image_Selecting");
        m_kAnimation_WinOrLose = m_kRcScript.Get("Animation_WinOrLose");
        m_kImage_SelfPlayer = m_kRcScript.Get("Image_SelfPlayer");
        m_kImage_HPbg = m_kRcScript.Get("Image_HPbg");
        m_kImage_MirrorHp = m_kRcScript.Get("Image_MirrorHp");
        m_kImage_DedBG = m_kRcScript.Get("Image_DedBG");
        m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();
        m_kText_Count = m_kRcScript.Get("Text_Count").GetComponent<Text>();
        m_kText_Money = m_kRcScript.Get("Text_Money").GetComponent<Text>();
        m_kText_HP = m_kRcScript.Get("Text_HP").GetComponent<Text>();
        m_kImage_HP = m_kRcScript.Get("Image_HP").GetComponent<Image>();
        m_kImage_PlayerIcon = m_kRcScript.Get("Image_PlayerIcon").GetComponent<Image>();

        // The row's root object must carry a Button. The lambda reads this row's record, so a
        // click always selects this row's role.
        var clickButton = m_kUIObject.GetComponent<Button>().onClick;
        clickButton.AddListener(() =>
        {
            onClickButton_SelectRole(m_kFightRecordItem.m_RoleLogicID);
        });
        // Each started row hears every selection broadcast, including its own; End removes the
        // listener.
        Common.EventLib.AddListener<long>(UIManager_Event.UIOperation_SelectCharacter,
            onEventCallbackSelectPlayer);

        RefreshPlayerInfo();
    }

    public void onEventCallbackSelectPlayer(long iRoleLogicID)
    {
        // Only the row whose ID matches lights up. When the selected ID is the local player's,
        // every row turns its highlight off, the player's own row included.
        m_kImage_Selecting.SetActive(iRoleLogicID == m_kFightRecordItem.m_RoleLogicID);
        if (iRoleLogicID == UserManager.Instance.RoleLogicID)
        {
            //玩家 不展示 选中效果
            m_kImage_Selecting.SetActive(false);
        }
    }

    //选择英雄
    public void onClickButton_SelectRole(long logicId)
    {
        // Clicking the role already selected does nothing, so no broadcast is sent.
        if (UIFight.m_iRolelogicID == logicId)
        {
            return;
        }

        Common.EventLib.Broadcast(UIManager_Event.UIOperation_SelectCharacter, logicId);
    }

    /// <summary>
    /// 刷新玩家信息
    /// </summary>
    public void RefreshPlayerInfo()
    {
        //这种是战斗中的 上阵人数
        if (m_kSequence != null)
        {
            // Without this kill, a delayed PlayAnim_Hp from an earlier animation could fire after
            // this refresh and rewrite the HP.
            m_kSequence.Kill();
            m_kSequence = null;
        }
        
        // Playback reads the recorded counts; live play casts the dynamic values to int.
        var i_CurrentLineUpCount = m_bGameStateFightPlayBack ? 
            m_kFightRecordItem.m_iCurrentLineUpCount : 
            (int)m_kFightRecordItem.iDynCurrentLineUpCount;
        var i_Coin = m_bGameStateFightPlayBack ?
            (int)m_kFightRecordItem.m_iCoin :
            (int)m_kFightRecordItem.iDyn_Coin;
        bool isSelfPlayer = m_kFightRecordItem.m_RoleLogicID == UserManager.Instance.RoleLogicID;
        
        
        
        m_kAnimation_WinOrLose.SetActive(false);
        m_kImage_SelfPlayer.SetActive(isSelfPlayer);
        // Same rule as the event callback: highlight only the selected role, and never the local
        // player.
        m_kImage_Selecting.SetActive(m_kFightRecordItem.m_RoleLogicID == UIFight.m_iRolelogicID && !isSelfPlayer);
        
        m_kText_Name.text = m_kFightRecordItem.RoleName;
        m_kText_Count.text = i_CurrentLineUpCount.ToString();
        m_kText_Money.text = i_Coin.ToString();
        // The role with FightConfig.MIRROR_ROLE_ID shows the mirror HP background instead of the
        // normal one.
        bool isMirrorPlayer = m_kFightRecordItem.m_RoleLogicID == FightConfig.MIRROR_ROLE_ID;
        m_kImage_HPbg.SetActive(!isMirrorPlayer);
        m_kImage_MirrorHp.SetActive(isMirrorPlayer);

        UIFight_CacheData winProgressData;
        int hp = 0;
        // Cached m_iCurrentHp wins. A missing cache entry is logged and falls back to the record's
        // m_kRemainHp.
        if (!UIFight.m_kPlayerCacheData.TryGetValue((long)m_kFightRecordItem.m_RoleLogicID ,out winProgressData))
        {
            Debug.Log("m_kPlayerHPDic 中没有ID :" + m_kFightRecordItem.m_RoleLogicID);
            hp = m_kFightRecordItem.m_kRemainHp;
        }
        else { hp = winProgressData.m_iCurrentHp; }

        m_kText_HP.text = hp.ToString();
        // The float cast avoids integer division; for example, hp 30 of RoleMaxHP 40 gives 0.75,
        // where int division would give 0.
        m_kImage_HP.fillAmount = (float) hp / m_kFightRecordItem.RoleMaxHP;
        // The dead background shows at zero or negative HP.
        m_kImage_DedBG.SetActive(hp <= 0);

        var sprite = UIManager.Instance.GetImageSprite(m_kFightRecordItem.PlayerCharacterHeadIcon, "dynui_playerpic");
        m_kImage_PlayerIcon.sprite = sprite;
    }

    /// <summary>
    /// 播放胜负动画
    /// </summary>
    public void PlayAnimation_WinOrLose(FightRecordRoleItem kFightRecordItem)
    {
        int i = 0;
        {
            // The delta is new remaining HP minus the HP currently shown, parsed back from the
            // text that RefreshPlayerInfo or PlayAnim_Hp wrote. For example, shown 30 and new 24
            // gives -6: the lose clip plays and the label reads "-6".
            i = kFightRecordItem.m_kRemainHp - int.Parse(m_kText_HP.text);
        }
        m_kAnimation_WinOrLose.SetActive(true);
        Animation animation = m_kAnimation_WinOrLose.GetComponent<Animation>();

        // For a positive delta neither branch runs, so Play uses whatever clip is already set on
        // the component.
        if (i<0)
        {
            m_kRcScript.Get("Text_ReduceHP").GetComponent<Text>().text = string.Format("{0:+#;-#;0}",i);
            //失败动画
            animation.clip = animation["UIAnim_FateAndPlayer_Lose"].clip;
        }
        else if(i==0)
        {
            //胜利动画
            animation.clip = animation["UIAnim_FateAndPlayer_Win"].clip;
        }
        animation.Play();

        // Only the newest delayed refresh survives; repeated calls restart the 3.3 s wait.
        if (m_kSequence != null)
        {
            m_kSequence.Kill();
        }

        m_kSequence = DOTween.Sequence();
        // The HP text and bar keep their old values until this interval ends, so the animation
        // plays against the previous numbers.
        m_kSequence.AppendInterval(3.3f);
        m_kSequence.AppendCallback(() =>
        {
            // PlayAnim_Hp reads the cache at fire time, so it shows the HP current then, not at
            // the call.
            PlayAnim_Hp(kFightRecordItem);
        });
    }

    /// <summary>
    /// Same HP lookup and display as RefreshPlayerInfo, but for the passed record and without
    /// touching name, count or coin.
    /// </summary>
    private void PlayAnim_Hp(FightRecordRoleItem kFightRecordItem)
    {
        UIFight_CacheData winProgressData;
        
        int hp = 0;
        if (!UIFight.m_kPlayerCacheData.TryGetValue((long)kFightRecordItem.m_RoleLogicID ,out winProgressData))
        {
            Debug.Log("m_kPlayerCacheData 中没有ID :" + kFightRecordItem.m_RoleLogicID);
            hp = kFightRecordItem.m_kRemainHp;
        }
        else { hp = winProgressData.m_iCurrentHp; }

        m_kText_HP.text = hp.ToString();
        m_kImage_HP.fillAmount = (float) hp / kFightRecordItem.RoleMaxHP;
        m_kImage_DedBG.SetActive(hp <= 0);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Undoes Start: drops the event listener, clears every click listener on the root Button and
    /// kills the pending tween before base.End.
    /// </summary>
    public override void End()
    {
        Common.EventLib.RemoveListener<long>(UIManager_Event.UIOperation_SelectCharacter,
            onEventCallbackSelectPlayer);
        var clickButton =  m_kUIObject.GetComponent<Button>().onClick;
        clickButton.RemoveAllListeners();
        if (m_kSequence != null)
        {
            m_kSequence.Kill();
            m_kSequence = null;
        }
        base.End();
    }
}


public class UISub_Fight_Top : UISubBase
{
    /// <summary>
    /// Captured once at construction and used only by RefreshStateText; DisPlayerInfo checks the
    /// game state itself on each call.
    /// </summary>
    private bool m_bGameStateFightPlayBack;

    //设置
    private GameObject m_kButtonSetting;

    //关卡引导
    private GameObject m_kButtonHandBook;

    /// <summary>
    /// 钱
    /// </summary>
    public GameObject m_kButtonTipMoney;

    //卡牌攻击力等信息
    private GameObject m_kButtonTipSkill;
    private GameObject m_kButtonHelp;

    private Text m_kText_Title;
    /// <summary>
    /// Seconds until the next phone-status refresh. Starting at 0 makes the first Update refresh at
    /// once; after that it is reset to 1000 seconds of accumulated dt.
    /// </summary>
    private float kCutDown = 0;

    private Text m_kText_Round;
    private Text m_kText_Money;
    private Text m_kText_Count1;
    private GameObject m_kFxui_renwutishi;
    private Text m_kCountText;
    private Text m_kCount1Text;

    //分别为 关卡介绍 和 战斗中的提示 两个条状图
    private GameObject m_kImage_Name;
    private GameObject m_kImage_FightName;

    public UISub_Fight_Top()
    {
        m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        // All three callbacks ignore other roles and call DisPlayerInfo for the selected one.
        Common.EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill,
            onEventCallback_PayCard);
        Common.EventLib.AddListener<long, int, long, int>(FightEvent.SellSkill,
            onEventCallback_SellCard);
        Common.EventLib.AddListener<long, int, int, int, bool>(FightEvent.EnhanceExp,
            onEventCallback_EnhanceExp);
        
        m_kButtonHandBook = m_kRcScript.Get("Button_HandBook");
        var clickButton = m_kButtonHandBook.GetComponent<Button>().onClick;
        clickButton.AddListener(onClickButtonHandBook);

        m_kButtonSetting = m_kRcScript.Get("Button_Setting");
        var clickButton_Setting = m_kButtonSetting.GetComponent<Button>().onClick;
        clickButton_Setting.AddListener(onClickButtonSetting);

        m_kButtonTipMoney = m_kRcScript.Get("Button_TipMoney");
        var clickButton_TipMoney = m_kButtonTipMoney.GetComponent<Button>().onClick;
        clickButton_TipMoney.AddListener(onClickButtonTipMoney);

        m_kButtonTipSkill = m_kRcScript.Get("Button_TipSkill");
        var clickButton_TipSkill = m_kButtonTipSkill.GetComponent<Button>().onClick;
        clickButton_TipSkill.AddListener(onClickButtonTipWU);

        m_kButtonHelp = m_kRcScript.Get("Button_Help");
        var clickButton_help = m_kButtonHelp.GetComponent<Button>().onClick;
        clickButton_help.AddListener(onClickButtonHelp);

        var clickButton_Title = m_kRcScript.Get("Button_Title").GetComponent<Button>().onClick;
        clickButton_Title.AddListener(onClickButtonPause);

        m_kText_Title = m_kRcScript.Get("Text_Title").GetComponent<Text>();

        m_kText_Round = m_kRcScript.Get("Text_Round").GetComponent<Text>();
        m_kText_Money = m_kRcScript.Get("Text_Money").GetComponent<Text>();
        m_kFxui_renwutishi = m_kRcScript.Get("Fx_ui_renwuguoshaotishi");
        m_kCountText = m_kRcScript.Get("Text_Count0").GetComponent<Text>();
        m_kCount1Text = m_kRcScript.Get("Text_Count1").GetComponent<Text>();
        m_kImage_Name = m_kRcScript.Get("Image_Name");
        m_kImage_FightName = m_kRcScript.Get("Image_FightName");
        
        // Sets the countdown text before the first Update, so the title is not blank for a frame.
        SetTime(FightManager.Instance.FightCutDown); //不让回合基础秒数切别的阶段时重置为30s
    }

    public Vector3 GetYuIconPostion()
    {
        // World position of the money icon, read fresh on each call.
        return m_kRcScript.Get("Image_Money").transform.position;
    }

    /// <summary>
    /// Updates round text, then coin and lineup for the selected role. A null lookup leaves those
    /// fields unchanged. A full lineup shows the count in A89974 and hides the hint effect;
    /// anything less, such as 3/5, shows green with the effect on.
    /// </summary>
    public void DisPlayerInfo()
    {
        RefreshStateText();
        
        if (GameManager.Instance.m_kGameState is GameStateFightPlayBack)
        {
            FightRecordRoleItem _FightRoleItem = FightManager.Instance.GetFightRoleItem_ByRecord(UIFight.m_iRolelogicID);
            if (_FightRoleItem != null)
            {
                m_kText_Money.text = _FightRoleItem.m_iCoin.ToString();

                bool b_FullCount = _FightRoleItem.m_iCurrentLineUpCount == _FightRoleItem.m_iMaxLineUpCount;
                m_kCountText.text = _FightRoleItem.m_iCurrentLineUpCount.ToString();
                m_kCountText.color = b_FullCount? UILib.HexToColor("A89974"):Color.green;
                m_kCount1Text.text ="/" + _FightRoleItem.m_iMaxLineUpCount.ToString();
                m_kFxui_renwutishi.SetActive(!b_FullCount);
            }
        }
        else
        {
            FightRoleItem _FightRoleItem = FightManager.Instance.GetFightRoleItem(UIFight.m_iRolelogicID);
            if (_FightRoleItem != null)
            {
                m_kText_Money.text = _FightRoleItem.m_iCoin.ToString();
                    
                bool b_FullCount = _FightRoleItem.m_iCurrentLineUpCount == _FightRoleItem.m_iMaxLineUpCount;
                m_kCountText.text = _FightRoleItem.m_iCurrentLineUpCount.ToString();
                m_kCountText.color = b_FullCount? UILib.HexToColor("A89974"):Color.green;
                m_kCount1Text.text ="/" + _FightRoleItem.m_iMaxLineUpCount.ToString();
                m_kFxui_renwutishi.SetActive(!b_FullCount);
            }
        }
    }

    public void RefreshStateText()
    {
        // In playback the recorded round is used and the phase is forced to Action. None and
        // Finish append nothing, leaving only the round label.
        int fightRoundNum = m_bGameStateFightPlayBack ? FightManager.Instance.m_kFightRecord.CurrentRecordRound : FightManager.Instance.FightCurrentRound;
        string text = string.Format("第{0}轮   ", UILib.NumberToChinese(fightRoundNum));
        switch (m_bGameStateFightPlayBack ? FIGHT_STATE.Action : FightManager.Instance.FightCurrentState)
        {
            case FIGHT_STATE.None:
                break;
            case FIGHT_STATE.Readly:
                text += "准备阶段";
                break;
            case FIGHT_STATE.Action:
                text += "战斗阶段";
                break;
            case FIGHT_STATE.Summary:
                text += "复盘阶段";
                break;
            case FIGHT_STATE.Finish:
                break;
        }

        m_kText_Round.text = text;
    }

    public void SetFightTitle(bool isFight)
    {
        m_kImage_Name.SetActive(!isFight);
        m_kImage_FightName.SetActive(isFight);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // Called every frame, but SetTime returns early while the formatted text is unchanged, so
        // its sounds play at most once per displayed value.
        SetTime(FightManager.Instance.FightCutDown);

        kCutDown -= dt;
        if (kCutDown < 0)
        {
            kCutDown = 1000;
            UILib.RefreshPhoneStatus(m_kRcScript);
        }
    }

    private void SetTime(int time)
    {
        // Skips all work when there is no manager or no fight instance, such as before a fight
        // exists.
        if(FightManager.Instance == null || FightManager.Instance.m_kFightInstance == null)
        {
            return;
        }
        // The pause icon is updated on every call, even when the time text has not changed.
        m_kRcScript.Get("Image_pause").SetActive(FightManager.Instance.m_kFightInstance.IsPause);
        string str = UIHelper.GetSecondFormatStr(time);
        if (m_kText_Title.text == str)
        {
            return;
        }

        m_kText_Title.text = str;
        // int.Parse expects the formatted string to be a plain integer. In the ready phase, values
        // 5 to 1 play the tick sound and 0 plays the time-up sound.
        if (int.Parse(str) <= 5 && FightManager.Instance.FightCurrentState == FIGHT_STATE.Readly)
        {
            if (int.Parse(str) == 0)
            {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_shijiandao");
            }
            else
                AudioManager.Instance.PlayAudioEffect("Yinxiao_shijian");
        }
       
    }

    /// <summary>
    /// Removes the same event and click listeners that Start added.
    /// </summary>
    public override void End()
    {
        Common.EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill,
            onEventCallback_PayCard);
        Common.EventLib.RemoveListener<long, int, long, int>(FightEvent.SellSkill,
            onEventCallback_SellCard);
        Common.EventLib.RemoveListener<long, int, int, int, bool>(FightEvent.EnhanceExp,
            onEventCallback_EnhanceExp);

        var clickButton = m_kButtonHandBook.GetComponent<Button>().onClick;
        clickButton.RemoveListener(onClickButtonHandBook);

        var clickButton_Setting = m_kButtonSetting.GetComponent<Button>().onClick;
        clickButton_Setting.RemoveListener(onClickButtonSetting);

        var clickButton_TipMoney = m_kButtonTipMoney.GetComponent<Button>().onClick;
        clickButton_TipMoney.RemoveListener(onClickButtonTipMoney);

        var clickButton_TipSkill = m_kButtonTipSkill.GetComponent<Button>().onClick;
        clickButton_TipSkill.RemoveListener(onClickButtonTipWU);

        var clickButton_TipSkill1 = m_kButtonTipSkill.GetComponent<Button>().onClick;
        clickButton_TipSkill1.RemoveListener(onClickButtonTipWU);

        var clickButton_help = m_kButtonHelp.GetComponent<Button>().onClick;
        clickButton_help.RemoveListener(onClickButtonHelp);

        var clickButton_Title = m_kRcScript.Get("Button_Title").GetComponent<Button>().onClick;
        clickButton_Title.RemoveListener(onClickButtonPause);
    }

    /// <summary>
    /// Only the selected role's enhance changes what this bar shows.
    /// </summary>
    private void onEventCallback_EnhanceExp(long iRoleLogicId, int iCost, int m_iCurrentExp, int m_iCurrentLevel, bool bLevelUp)
    {
        if (UIFight.m_iRolelogicID != iRoleLogicId)
        {
            return;
        }

        DisPlayerInfo();
    }

    private void onClickButtonHandBook()
    {
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick");

        UIManager.Instance.CreateUI<UIHandBook>(UI_LAYOUT.Normal);
    }

    public void onClickButtonTipMoney()
    {
        // The tips panel receives the bar's root object and the selected role ID.
        UIManager.Instance.CreateUI<UITipsMoney>(UI_LAYOUT.UiModule, m_kUIObject, UIFight.m_iRolelogicID);
    }

    private void onClickButtonSetting()
    {
        UIManager.Instance.CreateUI<UISetting>(UI_LAYOUT.Normal);
    }

    private void onClickButtonTipWU()
    {
        UIManager.Instance.CreateUI<UITipsWU>(UI_LAYOUT.UiModule,m_kUIObject,UIFight.m_iRolelogicID);
    }
    
    private void onClickButtonHelp()
    {
        UIManager.Instance.CreateUI<UIHelpHandbook>(UI_LAYOUT.Normal);
    }

    private void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel,
        bool eventbUseCompose)
    {
        if (iRoleLogicId != UIFight.m_iRolelogicID)
        {
            return;
        }
        DisPlayerInfo();
    }

    private void onEventCallback_SellCard(long iRoleLogicId, int pos, long iLogicId, int iSellPrice)
    {
        if (iRoleLogicId != UIFight.m_iRolelogicID)
        {
           
            return;
        }
        DisPlayerInfo();

    }

    private void onClickButtonPause()
    {
        // Only guide fights send a pause request. It asks for the opposite of the current IsPause
        // and does not change the local flag itself.
        if(FightManager.Instance.m_kFightInstance.m_kFightType == FIGHT_TYPE.Guide)
        {
            AutoGen.Client2GameServer_ReqPauseFight_Sender message = new AutoGen.Client2GameServer_ReqPauseFight_Sender();
            message.m_kMessage.IsPause = !FightManager.Instance.m_kFightInstance.IsPause;
            message.Send(NetHelper.GetGameServerSession());
        }

    }
}
