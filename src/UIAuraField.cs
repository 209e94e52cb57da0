/*
 * Runs the battle-preparation panel for one viewed role, whose id is the static
 * UIFight.m_iRolelogicID, plus the local player's shop and level controls. Start collects 21 slot
 * lights and lines, their anchored positions and five shop positions, borrows two shared
 * sub-panels from UIFight, subscribes to fight and drag events, and then draws everything. Server
 * events rebuild slot cards (m_kAuraKongFuDic, keyed by slot index), the shop list, player info,
 * quality odds and a four-weight polygon. Drag handlers highlight target slots and, on release,
 * select, sell or move a card; they update local state at once and then send the request to the
 * game server. End unsubscribes, ends every sub-UI and hands the shared sub-panels back to
 * UIFight.
 */
using AutoGen;
using Common;
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIAuraField : UIBase
{
    /// <summary>
    /// Guide effects shown while a card is dragged, keyed by the slot they point at. The map is
    /// filled only while it is empty, so the set of targets stays fixed from the first drag frame
    /// until DragCardUp clears it.
    /// </summary>
    Dictionary<int, GameObject> m_kLineEffect_Fate = new Dictionary<int, GameObject>();
    /// <summary>
    /// When true, the quality-odds panel shows the next level's odds instead of the current
    /// level's.
    /// </summary>
    private bool m_kIsNext = false;
    /// <summary>
    /// Static, so the choice between the shop and the fate/player view carries over to the next
    /// instance. SwitchMainPanel is the place that writes it.
    /// </summary>
    private static bool m_bOpenShopPanel = true;
    PolygonImage m_kPolygonImage;
    UIFight m_kUIFight;
    public GameObject m_kButtonRefresh;
    GameObject m_kButtonUnLock;
    public GameObject m_kButtonExp;
    public GameObject m_kButton_Garbage;
    GameObject m_kButtonPlayerPic;
    public GameObject m_kButtonNextQuality;
    public GameObject m_kButton_PanelShop;
    GameObject m_kImage_ShopBg;
    /// <summary>
    /// Rebuilt on every DisplayShopItem call. Item i sits at m_kShopDefaultPosList[i].
    /// </summary>
    public List<UISubShopKongFu> m_kShopKongFuList = new List<UISubShopKongFu>();
    /// <summary>
    /// An entry can hold a card that has already been ended (m_bDestroy). Code that reuses an entry
    /// checks that flag first.
    /// </summary>
    public Dictionary<int, UISubAuraKongFu> m_kAuraKongFuDic = new Dictionary<int, UISubAuraKongFu>();
    GameObject m_kImage_Destory;
    /// <summary>
    /// Four parent panels. Each slot card receives them in its Start arguments.
    /// </summary>
    private List<GameObject> m_kPanelAuraKongFu = new List<GameObject>();
    /// <summary>
    /// One light per slot, indexed the same way as the role's m_kRoleSkillPointList. Drag code
    /// treats indices below 9 as line-up slots.
    /// </summary>
    private List<UnityEngine.UI.Image> m_kAuraLightList = new List<UnityEngine.UI.Image>();
    /// <summary>
    /// Slot outline images. They are shown while a slot is empty and hidden while it holds a card.
    /// </summary>
    private List<GameObject> m_kAuraLineList = new List<GameObject>();
    /// <summary>
    /// Current line-up guide effect, or null when none is shown. Reused while it exists, so
    /// repeated enable calls only move it.
    /// </summary>
    GameObject m_kLineUpLineEffect;
    Vector3 m_kLineUpLineEffect_TargetPos;
    int m_kLineUpLineEffect_SourceIndex;
    public UISub_FateAndPlayer m_kUISub_FateAndPlayer;
    public GameObject m_Panel_SafeArea;
    public UISub_Fight_Top m_kUISub_Fight_Top;
    /// <summary>
    /// Screen position of the card most recently sold from this panel. The SellSkill event later
    /// starts the sell animation from here.
    /// </summary>
    public Vector2 m_kSelledSkillPos { get; private set; }

    /// <summary>
    /// Anchored positions of the 21 lights, captured in Start. Cards snap to them and drops are
    /// matched against them.
    /// </summary>
    private List<UnityEngine.Vector2> m_kPawnItemDefaultPosList;
    private List<UnityEngine.Vector2> m_kShopDefaultPosList;
    /// <summary>
    /// Card currently marked selected. It is set by SelectCard and cleared when a tip closes
    /// without involving the sell button.
    /// </summary>
    private UISubAuraKongFu selectedUISub;

    #region 新拖拽部分
    /// <summary>
    /// True once the dragged card has moved more than 5 units from its home slot. Reset on drag up.
    /// </summary>
    bool bMoving = false;
    /// <summary>
    /// Light highlighted in the previous drag frame, or -1. It is restored at the start of the next
    /// frame.
    /// </summary>
    int preMovingIndex = -1;
    /// <summary>
    /// Color that light had before it was turned white. Used to restore it.
    /// </summary>
    UnityEngine.Color preColor = UnityEngine.Color.white;
    #endregion
    /// <summary>
    /// Every list filled here must be ready before the closing RefreshAllPars call, because drawing
    /// indexes all of them.
    /// </summary>
    public override void Start(params object[] p)
    {
        this.m_kOpenAudioName = "Yinxiao_kaiqiliu";
        this.m_kCloseAudioName = "Yinxiao_guanqiliu";
        base.Start(p);

        // p[0] must be a boxed Int64. Any other boxed type throws InvalidCastException when
        // unboxed.
        if (p.Length > 0)
        {
            UIFight.m_iRolelogicID = (Int64)p[0];
        }

        this.m_kPolygonImage = this.m_kRcScript.Get("Image_AttrPicArea").GetComponent<PolygonImage>();
        m_kUIFight = UIManager.Instance.GetUI<UIFight>();
        m_kUISub_FateAndPlayer = m_kUIFight.m_kUISub_FateAndPlayer;
        m_kUISub_Fight_Top = m_kUIFight.m_kUISub_Fight_Top;
        // The top bar and the fate/player panel belong to UIFight. They are reparented under this
        // panel here and returned to UIFight roots in End.
        m_kUISub_Fight_Top.SetParentAndInit(m_kRcScript.Get("UISub_Fight_Top_Root").transform);
        m_kUISub_FateAndPlayer.SetParentAndInit(m_kRcScript.Get("UISub_FateAndPlayer_Root").transform);
        m_Panel_SafeArea = m_kRcScript.Get("Panel_SafeArea");
        m_kUISub_Fight_Top.SetFightTitle(false);

        //生出一个List用于存储灯
        ReferenceCollector lightRC = this.m_kRcScript.Get("LightNode").GetComponent<ReferenceCollector>();
        // Exactly 21 lights, Image_L1 to Image_L21, start hidden. DisPlayAuraCard turns on the
        // occupied ones.
        for (int i = 1; i <= 21; ++i)
        {
            this.m_kAuraLightList.Add(lightRC.Get("Image_L" + i).GetComponent<UnityEngine.UI.Image>());
            this.m_kAuraLightList[i - 1].gameObject.SetActive(false);
        }

        //生成一个List用于存储那块线
        ReferenceCollector linelightRC = this.m_kRcScript.Get("LineNode").GetComponent<ReferenceCollector>();
        // All 21 slot lines start visible, meaning every slot is drawn as empty until cards are
        // placed.
        for (int i = 1; i <= 21; ++i)
        {
            this.m_kAuraLineList.Add(linelightRC.Get("Image_Line" + i));
            this.m_kAuraLineList[i - 1].SetActive(true);
        }

        //商店的默认位置
        this.m_kShopDefaultPosList = new List<Vector2>();
        // Five shop slots laid out as a shallow arc: the middle one at (0,-71), the outer pair 50
        // units lower. DisplayShopItem indexes this list directly, so a shop holds at most five
        // items.
        m_kShopDefaultPosList.Add(new UnityEngine.Vector2(-410f, -121f));
        m_kShopDefaultPosList.Add(new UnityEngine.Vector2(-205f, -96f));
        m_kShopDefaultPosList.Add(new UnityEngine.Vector2(0f, -71f));
        m_kShopDefaultPosList.Add(new UnityEngine.Vector2(205f, -96f));
        m_kShopDefaultPosList.Add(new UnityEngine.Vector2(410f, -121f));

        //上边灯的默认位置
        this.m_kPawnItemDefaultPosList = new List<Vector2>();
        // Positions are read only after the lights have been collected above. Cards snap to them,
        // and drag distance is measured from them.
        for (int i = 1; i <= 21; ++i)
        {
            var pos = this.m_kAuraLightList[i - 1].GetComponent<UnityEngine.RectTransform>().anchoredPosition;
            m_kPawnItemDefaultPosList.Add(pos);
        }

        //玩家ID
        if (p.Length > 0)
        {
            UIFight.m_iRolelogicID = (Int64)p[0];
        }

        // Each subscription here is paired with a RemoveListener in End.
        EventLib.AddListener<int>(FightEvent.ReadlyState, this.onEventCallback_ReadlyState);
        EventLib.AddListener(FightEvent.FightAnimStart, this.onEventCallback_FightAnimStart);
        EventLib.AddListener(FightEvent.ActionState, this.onEventCallback_ActionState);
        EventLib.AddListener(FightEvent.SumaryState, this.onEventCallback_SumaryState);
        EventLib.AddListener<Int64>(FightEvent.FinishState, this.onEventCallback_FinishState);
        EventLib.AddListener<long, long , int , int, bool>(FightEvent.PaySkill, this.onEventCallback_PayCard);
        EventLib.AddListener<long, int, long,int>(FightEvent.SellSkill, this.onEventCallback_SellCard);

        EventLib.AddListener<long, List<int>, long, int>(FightEvent.ComposeSkillStar, this.onEventCallback_ComposeCardStar);
        EventLib.AddListener<UISubAuraKongFu>(FightEvent.SelectSkill, this.onEventCallback_SelectCard);

        EventLib.AddListener<long>(FightEvent.UpdateShop, this.onEventCallback_UpdateShop);
        EventLib.AddListener<Int64, int, int, int,bool>(FightEvent.EnhanceExp, this.onEventCallback_EnhanceExp);
        EventLib.AddListener<Int64, int, int>(FightEvent.UpdateSkillPos, this.onEventCallback_UpdateSkillPos);
        EventLib.AddListener<Int64, bool>(FightEvent.SwitchLockShop, this.onEventCallback_SwitchLockShop);

        EventLib.AddListener<UISubAuraKongFu>(DragComponentEvent.DragUp, onEventCallback_DragCardUp);
        EventLib.AddListener<UISubAuraKongFu>(DragComponentEvent.Draging, onEventCallback_DragingCard);
        EventLib.AddListener<List<String>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        EventLib.AddListener<Int64>(UIManager_Event.UIOperation_SelectCharacter, this.onEventCallback_SelectPlayer);
        EventLib.AddListener<Int64>(FightAnimManager_Event.AnimEnd, this.onEventCallback_FightAnimEnd);

        m_kPanelAuraKongFu.Add(this.m_kRcScript.Get("Panel_Aura_KongFu1"));
        m_kPanelAuraKongFu.Add(this.m_kRcScript.Get("Panel_Aura_KongFu2"));
        m_kPanelAuraKongFu.Add(this.m_kRcScript.Get("Panel_Aura_KongFu3"));
        m_kPanelAuraKongFu.Add(this.m_kRcScript.Get("Panel_Aura_KongFu4"));

        m_kButton_Garbage = this.m_kRcScript.Get("Button_Garbage");
        m_kButton_Garbage.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(onClickButtonSellCard);

        m_kButton_PanelShop = this.m_kRcScript.Get("Button_PanelShop");
        m_kImage_ShopBg = this.m_kRcScript.Get("Image_ShopBg");
        m_kButton_PanelShop.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => {
            onClickSwitchMainPanel();
        });
        // When another role is viewed, the shop toggle and its background are hidden. If the
        // stored flag says the shop is open, toggling flips it to closed so the fate/player view
        // shows instead.
        bool bIsSelf = UIFight.m_iRolelogicID == UserManager.Instance.RoleLogicID;
        m_kButton_PanelShop.SetActive(bIsSelf);
        m_kImage_ShopBg.SetActive(bIsSelf);
        if(bIsSelf == false && m_bOpenShopPanel)
        {
            onClickSwitchMainPanel();
        }
        m_kButtonPlayerPic = this.m_kRcScript.Get("Button_PlayerPic");
        m_kButtonPlayerPic.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(onClickButtonReturn);

        this.m_kButtonRefresh = this.m_kRcScript.Get("Button_Refresh");
        this.m_kButtonRefresh.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(onClickButton_UpdateShop);
        this.m_kButtonUnLock = this.m_kRcScript.Get("Button_UnLock");
        this.m_kButtonUnLock.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(onClickButtonSwitchLockShop);
        this.m_kButtonExp = this.m_kRcScript.Get("Button_Exp");
        this.m_kButtonExp.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(onClickButtonButtonExp);

        // Every open starts with the current-level odds and the arrow unflipped.
        m_kIsNext = false;
        this.m_kButtonNextQuality = this.m_kRcScript.Get("Button_NextLevelQuality");
        this.m_kButtonNextQuality.transform.localScale = new Vector3(1f, 1f, 1f);
        this.m_kButtonNextQuality.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(onClickButton_NextQuality);

        // The sell drop target stays hidden until a drag starts.
        m_kImage_Destory = this.m_kRcScript.Get("Image_Destory");
        m_kImage_Destory.SetActive(false);

        this.m_kRcScript.Get("Image_Level_cycle").SetActive(true);
        this.m_kRcScript.Get("Image_LevelMAX").SetActive(false);
        this.m_kRcScript.Get("Text_Exp").GetComponent<UnityEngine.UI.Text>().color = Color.white;

        EventLib.AddListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);

        // RefreshAllPars needs the lists, listeners and buttons set up above. The odds panel then
        // shows the current level.
        RefreshAllPars();
        RefreshQualityProb(false);
    }
    
    /// <summary>
    /// A scale of -1 on x mirrors the arrow while next-level odds are shown.
    /// </summary>
    public void onClickButton_NextQuality()
    {
        this.m_kIsNext = !this.m_kIsNext;
        this.m_kButtonNextQuality.transform.localScale = new Vector3(this.m_kIsNext ? -1 : 1, 1f, 1f);
        RefreshQualityProb(this.m_kIsNext);
    }

    private void onEventCallbackFightAnimEnd(Int64 logicId)
    {

    }

    #region FightEvent_CallBack
    /// <summary>
    /// Opens the shop when the local player is alive and the fate/player view otherwise. The sound
    /// plays only if the shop was closed before this call.
    /// </summary>
    void onEventCallback_ReadlyState(int iRound)
    {
        if(m_bOpenShopPanel == false)
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", (int)AUDIO_TYPE.UI);
        }
        // GetFightRoleItem must return a role here; its result is dereferenced without a null
        // check.
        SwitchMainPanel(FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID).m_iCurrentHP > 0);
        DisPlayerInfo();
    }

    void onEventCallback_SumaryState()
    {
        this.DisPlayerInfo();
    }

    /// <summary>
    /// Closes this panel when the fight animation starts, but only if the local player's cached HP
    /// is above zero. Defeated players keep the panel open.
    /// </summary>
    void onEventCallback_FightAnimStart()
    {
        if (UIFight.m_kPlayerCacheData[UserManager.Instance.RoleLogicID].m_iCurrentHp > 0)
        {
            this.End();
        }
    }

    void onEventCallback_ActionState()
    {
    }

    void onEventCallback_FinishState(Int64 iWinPlayerLogicID)
    {
        this.End();
    }

    void onEventCallback_FightAnimEnd(Int64 logicId)
    {

    }

    /// <summary>
    /// Runs on every drag frame. The fate guides are drawn before the HP and m_bDestory checks, so
    /// they still track the card for a defeated player.
    /// </summary>
    void onEventCallback_DragingCard(UISubAuraKongFu sourceUISub)
    {
        DisplayLineGuideEffect_Fate(sourceUISub, true);

        FightRoleItem localPlayer = FightManager.Instance.FightPlayerRoleItem;
        if (localPlayer.m_iCurrentHP <= 0)
            return;
        if (m_bDestory)
            return;

        //把上一个拖拽时位置的灯再灭掉.
        if (preMovingIndex >= 0)
        {
            FightRoleSkillPoint card = localPlayer.m_kRoleSkillPointList[preMovingIndex];
            if (card.m_kSkillItem == null)
            {
                // An empty slot's light stays visible only for line-up slots (index below 9),
                // which keep their guide color. Empty higher slots go dark again.
                this.m_kAuraLightList[preMovingIndex].gameObject.SetActive(preMovingIndex < 9);
            }
            m_kAuraLightList[preMovingIndex].GetComponent<UnityEngine.UI.Image>().color = preColor;
            preMovingIndex = -1;
        }

        Vector2 dargCardPos = sourceUISub.GetLocalPosition();
        if (bMoving == false)
        {
            // The drag-start step runs once, when the card first leaves its home by more than 5
            // units. If the slot has no skill, bMoving stays false and the check repeats next
            // frame.
            if (Vector2.Distance(dargCardPos, this.m_kPawnItemDefaultPosList[sourceUISub.m_iPosIndex]) > 5f)
            {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong2", (int)AUDIO_TYPE.UI);
                this.DisplayLineUpGuideEffect(0, 0, false);
                // Closing the shop reveals the drop targets, and the sell target shows the refund
                // price.
                SwitchMainPanel(false);

                FightRoleSkillPoint skillPoint = localPlayer.m_kRoleSkillPointList[sourceUISub.m_iPosIndex];
                if (skillPoint == null)
                {
                    return;
                }
                if (skillPoint.m_kSkillItem == null)
                {
                    return;
                }
                int iGarbagePrice = skillPoint.m_kSkillItem.SkillSell;

                DisplayDestory(true, iGarbagePrice.ToString());

                sourceUISub.PlayAnimMove();

                bMoving = true;

                // A card taken from a line-up slot frees its place. With 5 of max 5 placed,
                // dragging from slot 3 gives 4, which is below 5, so every light turns green;
                // dragging from slot 12 gives 5, so the line-up counts as full.
                int lineUpCount = localPlayer.m_iCurrentLineUpCount + (sourceUISub.m_iPosIndex < 9 ? -1 : 0);

                if (lineUpCount < localPlayer.m_iMaxLineUpCount)
                {
                    DisGuidePlacePos(false);
                }
                else
                {
                    DisGuidePlacePos(true);
                }

            }
        }

        //点亮可行动的点.
        int preMove = GetCanPlacePos(dargCardPos);
        if (preMove != -1)
        {
            this.m_kAuraLightList[preMove].gameObject.SetActive(true);
            var mImage = m_kAuraLightList[preMove].GetComponent<UnityEngine.UI.Image>();
            preColor = mImage.color;
            mImage.color = UnityEngine.Color.white;
            preMovingIndex = preMove;
        }
    }

    /// <summary>
    /// Dropping the card ends the drag. A drop within 5 units of home counts as a click and selects
    /// the card; a defeated player's card snaps back; otherwise the card is sold or moved.
    /// </summary>
    void onEventCallback_DragCardUp(UISubAuraKongFu sourceUISub)
    {
        DisplayLineGuideEffect_Fate(null, false);
        if (m_bDestory)
            return;
        FightRoleItem localPlayer = FightManager.Instance.FightPlayerRoleItem;
        if (localPlayer == null)
        {
            Common.LoggerLib.Error("找不到玩家");
            return;
        }

        //把上一个拖拽时位置的灯再灭掉.
        if (preMovingIndex >= 0)
        {
            FightRoleSkillPoint card = localPlayer.m_kRoleSkillPointList[preMovingIndex];
            if (card.m_kSkillItem == null)
            {
                // On release an empty highlighted light is hidden whatever its index. The line-up
                // lights are handled by the loop below.
                this.m_kAuraLightList[preMovingIndex].gameObject.SetActive(false);
            }

            preMovingIndex = -1;
        }

        //根据判定点灭掉所有灯.
        List<int> haveCardidlist = new List<int>();
        foreach (var card in this.m_kAuraKongFuDic)
        {
            haveCardidlist.Add(card.Value.m_iPosIndex);
        }
        // Hides the green or red guide lights on empty line-up slots. Every line-up light, whether
        // hidden or not, is reset to white so the next guide starts clean.
        for (int i = 0; i < 9; ++i)
        {
            var image = this.m_kAuraLightList[i].GetComponent<UnityEngine.UI.Image>();
            if (!haveCardidlist.Contains(i) && (image.color == Color.green || image.color == Color.red))
            {
                this.m_kAuraLightList[i].gameObject.SetActive(false);
            }
            image.color = UnityEngine.Color.white;
        }

        bMoving = false;

        DispGarbagePanel(false, "");
        DisplayDestory(false, "");

        AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong3", (int)AUDIO_TYPE.UI);

        Vector2 dargCardPos = sourceUISub.GetLocalPosition();
        //播回去.
        if (Vector2.Distance(dargCardPos, this.m_kPawnItemDefaultPosList[sourceUISub.m_iPosIndex]) < 5f)
        {
            EventLib.Broadcast(FightEvent.SelectSkill, sourceUISub);
            sourceUISub.UpdateTransfromPos(this.m_kPawnItemDefaultPosList[sourceUISub.m_iPosIndex]);
            sourceUISub.PlayAnimSpawn(false, false);
        }
        //放不下==瞬间弹回去.
        else if (localPlayer.m_iCurrentHP <= 0)
        {
            sourceUISub.UpdateTransfromPos(this.m_kPawnItemDefaultPosList[sourceUISub.m_iPosIndex]);
            sourceUISub.PlayAnimSpawn(false, false);
        }
        else
        {
            // The sell test compares positions in screen space: the card must land within 50 units
            // of the destroy image.
            if (Vector2.Distance(sourceUISub.GetPostion(), m_kImage_Destory.transform.position) < 50f)
            {
                if (FightManager.Instance.CheckSellSkill(sourceUISub.m_iPosIndex))
                {
                    //播放音效和动画
                    AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong1");

                    // The card is ended and removed locally before the server replies. The stored
                    // position lets the SellSkill event play the sell animation from the drop
                    // point.
                    m_kSelledSkillPos = sourceUISub.GetPostion();
                    sourceUISub.End();
                    m_kAuraKongFuDic.Remove(sourceUISub.m_iPosIndex);

                    //发服务器消息
                    Client2GameServer_ReqSellSkill_Sender data = new AutoGen.Client2GameServer_ReqSellSkill_Sender();
                    data.m_kMessage.TargetPos = sourceUISub.m_iPosIndex;
                    data.Send(NetHelper.GetGameServerSession());
                    // Returning here skips the spawn animation at the end, since the card object
                    // has already been ended.
                    return;
                }
            }

            var needUpdate = false;
            var revertSourcePos = false;

            //没点着灯，不切换位置.
            var newIndex = sourceUISub.m_iPosIndex;
            //交换位置
            int sourceIndex = sourceUISub.m_iPosIndex;
            //目标灯
            int distanceIndex = GetCanPlacePos(dargCardPos);
            if (distanceIndex != -1)
            {
                newIndex = distanceIndex;
            }

            //更换位置.
            if (newIndex != sourceUISub.m_iPosIndex)
            {
                // CheckUpdateSkillPos decides whether the move is allowed. When it returns true, a
                // live card already in the target slot is swapped into the source slot.
                revertSourcePos = FightManager.Instance.CheckUpdateSkillPos(sourceUISub.m_iPosIndex, newIndex);
                if (revertSourcePos)
                {
                    //需要恢复目标灯位置.
                    foreach (var card in this.m_kAuraKongFuDic.Values)
                    {
                        //跳过自身和已经被销毁的kongfu.
                        if (card.m_iPosIndex != newIndex || card.m_bDestroy)
                        {
                            continue;
                        }
                        //更新要换的灯.
                        card.m_iPosIndex = sourceUISub.m_iPosIndex;
                        card.UpdateTransfromPos(this.m_kPawnItemDefaultPosList[sourceUISub.m_iPosIndex]);
                        card.RefreshParent(false);
                        needUpdate = true;
                        this.m_kAuraKongFuDic[card.m_iPosIndex] = card;
                        break;
                    }
                }
            }

            if (revertSourcePos)
            {
                //需要更新目标灯.
                if (!needUpdate)
                {
                    this.m_kAuraLightList[sourceUISub.m_iPosIndex].gameObject.SetActive(false);
                    m_kAuraLineList[sourceUISub.m_iPosIndex].SetActive(true);
                    this.m_kAuraLightList[newIndex].gameObject.SetActive(true);
                    m_kAuraLineList[newIndex].SetActive(false);
                    this.m_kAuraKongFuDic.Remove(sourceUISub.m_iPosIndex);
                }
                sourceUISub.m_iPosIndex = newIndex;
                sourceUISub.UpdateTransfromPos(this.m_kPawnItemDefaultPosList[newIndex]);
                sourceUISub.RefreshParent(false);
                m_kAuraKongFuDic[sourceUISub.m_iPosIndex] = sourceUISub;

                //发服务器消息，滞后.
                Client2GameServer_ReqUpdateSkillPos_Sender data = new AutoGen.Client2GameServer_ReqUpdateSkillPos_Sender();
                data.m_kMessage.SourcePos = sourceIndex;
                data.m_kMessage.TargetPos = newIndex;
                data.Send(NetHelper.GetGameServerSession());
            }
            else
            {
                // A move that is refused or points at the same slot returns the card home and
                // redraws the line-up guide.
                sourceUISub.UpdateTransfromPos(this.m_kPawnItemDefaultPosList[sourceUISub.m_iPosIndex]);
                CheckDisplayLineUpGuideEffect();
            }
            sourceUISub.PlayAnimSpawn(false, true);
        }
    }

    /// <summary>
    /// Switches the viewed role and redraws its info and slot cards. The shop toggle is shown only
    /// when the viewed role is the local player.
    /// </summary>
    void onEventCallback_SelectPlayer(Int64 playerLogicId)
    {
        UIFight.m_iRolelogicID = playerLogicId;
        DisPlayerInfo();
        DisPlayAuraCard();

        bool bIsSelf = UIFight.m_iRolelogicID == UserManager.Instance.RoleLogicID;
        m_kButton_PanelShop.SetActive(bIsSelf);
    }

    void onEventCallbackClose_TipUI(List<string> clickui)
    {
        // A list naming Button_Garbage leaves the sell button and selection untouched, so the sell
        // click can still find selectedUISub. Any other close, including a null list, hides the
        // button and clears the selection.
        if (clickui == null || clickui.Contains("Button_Garbage") == false)
        {
            UIAuraField uifield = UIManager.Instance.GetUI<UIAuraField>();
            if (uifield != null)
            {
                uifield.DispGarbagePanel(false);
            }
            if (this.selectedUISub != null)
            {
                this.selectedUISub.Select(false);
                this.selectedUISub = null;
            }
        }
    }

    /// <summary>
    /// Selection is exclusive: the previous card is unmarked first. The sell price and skill tip
    /// appear only when the viewed role exists and the slot really holds a skill.
    /// </summary>
    void onEventCallback_SelectCard(UISubAuraKongFu sourceUI)
    {
        if (this.selectedUISub != null)
        {
            this.selectedUISub.Select(false);
        }
        this.selectedUISub = sourceUI;
        this.selectedUISub.Select(true);

        if (!FightManager.Instance.m_kFightInstance.m_kRoleItemDict.ContainsKey(UIFight.m_iRolelogicID))

        {
            return;
        }

        FightRoleItem kRoleItem = FightManager.Instance.m_kFightInstance.m_kRoleItemDict[UIFight.m_iRolelogicID];


        FightRoleSkillPoint kPoint = kRoleItem.m_kRoleSkillPointList[sourceUI.m_iPosIndex];
        if (kPoint == null)
        {
            return;
        }
        if (kPoint.m_kSkillItem == null)
        {
            return;
        }
        int iGarbagePrice = kPoint.m_kSkillItem.SkillSell;
        // DispGarbagePanel ignores the enable request when another role is viewed, so only the
        // local player sees the sell button.
        DispGarbagePanel(true, iGarbagePrice.ToString());

        // The tip is given the safe-area panel, the card's config id and star level, and the skill
        // item.
        UIManager.Instance.CreateUI<UITipsSkill>(UI_LAYOUT.UiModule, new System.Object[]
        {
            m_Panel_SafeArea,this.selectedUISub.m_iConfigID,
            this.selectedUISub.m_iStarLevel,
            kPoint.m_kSkillItem
        });
    }

    /// <summary>
    /// A skill was bought. Events for other roles are ignored. A purchase that merged into a
    /// compose only refreshes the info; ComposeSkillStar handles the cards.
    /// </summary>
    void onEventCallback_PayCard(Int64 iRoleLogicId, Int64 eventCardLogicID, int eventCardConfigID, int eventCardStarLevel , bool eventbUseCompose)
    {
        if (iRoleLogicId != UIFight.m_iRolelogicID)
        {
            return;
        }
        AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong3");

        DisPlayerInfo();

        if (eventbUseCompose)
        {
            return;
        }

        FightRoleItem localRoel = FightManager.Instance.GetFightRoleItem(UIFight.m_iRolelogicID);

        for (int kGridPos = 0; kGridPos < localRoel.m_kRoleSkillPointList.Count; ++kGridPos)
        {
            var mSkillPoint = localRoel.m_kRoleSkillPointList[kGridPos];
            var mSkillItem = mSkillPoint?.m_kSkillItem;
            if (mSkillItem == null)
            {
                continue;
            }

            // The new card is found by matching the skill's logic id against every slot.
            if (mSkillItem.m_iLogicID == eventCardLogicID)
            {
                this.m_kAuraLightList[kGridPos].gameObject.SetActive(true);
                m_kAuraLineList[kGridPos].SetActive(false);
                UISubAuraKongFu kUISubAuraKongFu = new UISubAuraKongFu();
                kUISubAuraKongFu.Creator("UISubAuraKongFu");

                kUISubAuraKongFu.Start(new System.Object[]
                {
                    mSkillItem, kGridPos,UIFight.m_iRolelogicID == UserManager.Instance.RoleLogicID,this.m_kPanelAuraKongFu
                });
                kUISubAuraKongFu.UpdateTransfromPos(this.m_kPawnItemDefaultPosList[kGridPos]);
                kUISubAuraKongFu.PlayAnimSpawn(true, true);

                // An entry holding an ended card is replaced. A live card already in the slot is
                // logged as an error and left in place.
                if (m_kAuraKongFuDic.ContainsKey(kGridPos))
                {
                    if (m_kAuraKongFuDic[kGridPos].m_bDestroy)
                    {
                        m_kAuraKongFuDic[kGridPos] = kUISubAuraKongFu;
                    }
                    else
                    {
                        Common.LoggerLib.Error(string.Format("kGridPos {0} already exist skill", kGridPos));
                        continue;
                    }
                }
                else
                {
                    m_kAuraKongFuDic.Add(kGridPos, kUISubAuraKongFu);
                }

                this.CheckDisplayLineUpGuideEffect();
                this.DisPlayPolyImage();
            }
        }
    }

    /// <summary>
    /// Each live card at a listed cost position, other than the main card, flies toward the main
    /// card, and its slot is drawn as empty. Cost positions are matched against dictionary keys,
    /// which are slot indices.
    /// </summary>
    void onEventCallback_ComposeCardStar(Int64 iRoleLogicId, List<int> kCostCardPosList, Int64 kMainCardLogicId, int iLevel)
    {
        if (UIFight.m_iRolelogicID != iRoleLogicId)
        {
            return;
        }
        // If no card has the main logic id, the cost cards fly toward Vector2.zero.
        Vector2 kMainCardPos = Vector2.zero;
        foreach(var item in m_kAuraKongFuDic)
        {
            if(kMainCardLogicId == item.Value.m_iLogicID)
            {
                kMainCardPos = item.Value.GetPostion();
            }
        }

        foreach (var card in this.m_kAuraKongFuDic)
        {
            if (card.Value.m_iLogicID == kMainCardLogicId)
            {
                continue;
            }

            if (kCostCardPosList.Contains(card.Key) && card.Value.m_bDestroy == false)
            {
                card.Value.PlayAnimComposeMove(kMainCardPos);
                m_kAuraLightList[card.Key].gameObject.SetActive(false);
                m_kAuraLineList[card.Key].SetActive(true);
            }
        }

        this.CheckDisplayLineUpGuideEffect();
    }


    /// <summary>
    /// The shop always belongs to the local player, so only the local player's id triggers a
    /// rebuild. Spawn animations play, and the lock icon turns off.
    /// </summary>
    void onEventCallback_UpdateShop(Int64 playerlogicId)
    {
        if (playerlogicId == UserManager.Instance.RoleLogicID)
        {
            EnableLock(false);
            this.DisplayShopItem(true);
            DisPlayerInfo();
        }
    }

    /// <summary>
    /// The card was already removed locally by the sell paths. DisPlayAuraCard reconciles the slots
    /// with the role's data in case they differ.
    /// </summary>
    void onEventCallback_SellCard(Int64 iRoleLogicId, int pos, Int64 iLogicId, int iSellPrice)
    {
        if (iRoleLogicId != UIFight.m_iRolelogicID)
        {
            return;
        }

        AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong1");

        this.StartPlayDestoryAnim(this.m_kSelledSkillPos, iRoleLogicId);

        this.DisPlayAuraCard();
        m_kUISub_FateAndPlayer.DispPlayBuff(false);

        CheckDisplayLineUpGuideEffect();
    }
    void onEventCallback_SwitchLockShop(Int64 iRoleLogicId, bool bEnable)
    {
        // Lock state is shown only for the local player's shop.
        if (UserManager.Instance.RoleLogicID != iRoleLogicId) return;
        bool _bEnable = bEnable;
        EnableLock(_bEnable);
    }
    void onEventCallback_UpdateSkillPos(Int64 iRoleLogicId, int iSource, int iTarget)
    {
        if (UIFight.m_iRolelogicID != iRoleLogicId)
        {
            return;
        }

        // For the local player the card has already been moved by DragCardUp, so only other roles'
        // cards are redrawn here.
        if (UIFight.m_iRolelogicID != UserManager.Instance.RoleLogicID)
        {
            this.DisPlayAuraCard();
        }
        DisPlayerInfo();
        m_kUISub_FateAndPlayer.DispPlayBuff(true);
        this.DisPlayPolyImage();
        CheckDisplayLineUpGuideEffect();
    }

    void onEventCallback_EnhanceExp(Int64 iRoleLogicId, int iCost, int m_iCurrentExp, int m_iCurrentLevel , bool bLevelUp)
    {
        if (UIFight.m_iRolelogicID != iRoleLogicId)
        {
            return;
        }
        DisPlayerInfo();
        CheckDisplayLineUpGuideEffect();

        // A level-up refreshes the odds panel to the new level's current odds.
        if (bLevelUp)
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_shengji", (int)AUDIO_TYPE.UI);
            EffectManager.Instance.SpawnEffectHere("Fx_ui_shengji", m_kButtonPlayerPic.transform , 1f , true);
            RefreshQualityProb(false);
        }
    }
    #endregion

    #region 品质概率相关
    /// <summary>
    /// Always reads the local player's level, not the viewed role's. With bNext, config is level+1
    /// and config1 is the current level, so arrows and deltas show the change. Without bNext,
    /// config1 equals config and no change is shown.
    /// </summary>
    private void RefreshQualityProb(bool bNext = false)
    {
        var fightItem = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);
        if (fightItem == null)
        {
            Common.LoggerLib.Error(string.Format("找不到玩家数据{0}", UIFight.m_iRolelogicID));
            return;
        }

        var probID = bNext ? fightItem.m_iLevel + 1 : fightItem.m_iLevel - 0;
        var config = Config_FightCharLevelUp.Instance.Get(probID);
        var config1 = Config_FightCharLevelUp.Instance.Get(probID - 1);
        var probObj = m_kRcScript.Get("Panel_QualityProb");
        // The panel hides when the table has no row for probID, for example level+1 past the top
        // level.
        probObj.SetActive(config != null);
        // At top level (m_iNextLevelExp of 0) the next-level toggle is hidden.
        if (!bNext && fightItem.m_iNextLevelExp == 0)
        {
            m_kButtonNextQuality.SetActive(false);
        }
        if (config == null) return;
        if (config1 == null || !bNext) config1 = config;
        var qualityProb = probObj.transform.GetChild(0).GetComponent<ReferenceCollector>();
        qualityProb.Get("Text_Quality").GetComponent<UnityEngine.UI.Text>().text = config.iLineUpCount.ToString();
        // Child 0 shows the line-up count. Children 1 to 5 show orange, purple, blue, green and
        // white odds. Example: orange rising from 5 to 8 shows "8%", the increase arrow and "3%"
        // in the first color.
        for (int i = 1; i < probObj.transform.childCount; i++)
        {
            int prob = 0;
            int prob1 = 0;
            switch (i)
            {
                case 1: prob = config.iOrangeProp; prob1 = config1.iOrangeProp; break;
                case 2: prob = config.iPurpleProp; prob1 = config1.iPurpleProp; break;
                case 3: prob = config.iBlueProp; prob1 = config1.iBlueProp; break;
                case 4: prob = config.iGreenProp; prob1 = config1.iGreenProp; break;
                case 5: prob = config.iWhiteProp; prob1 = config1.iWhiteProp; break;
            }
            qualityProb = probObj.transform.GetChild(i).GetComponent<ReferenceCollector>();
            qualityProb.Get("Text_Quality").GetComponent<UnityEngine.UI.Text>().text = prob.ToString() + "%";
            qualityProb.Get("Image_Increase").SetActive(prob1 < prob);
            qualityProb.Get("Image_Reduce").SetActive(prob1 > prob);
            qualityProb.Get("Text_Increment").SetActive(prob1 != prob);
            var deltaProb = prob - prob1;
            Color color = deltaProb > 0 ? UILib.HexToColor("0DDB4F") : UILib.HexToColor("CB5B28");
            qualityProb.Get("Text_Increment").GetComponent<UnityEngine.UI.Text>().text = Math.Abs(deltaProb).ToString() + "%";
            qualityProb.Get("Text_Increment").GetComponent<UnityEngine.UI.Text>().color = color;
        }
    }
    #endregion

    /// <summary>
    /// Redraws the whole panel. The shop is rebuilt without spawn animations, and the sell button
    /// is hidden.
    /// </summary>
    public void RefreshAllPars()
    {
        this.DisPlayerInfo();
        this.DisplayShopItem(false);
        this.DisPlayAuraCard();
        SwitchMainPanel(m_bOpenShopPanel);
        this.m_kUISub_FateAndPlayer.DispPlayBuff(false);
        DispGarbagePanel(false, "");
    }


    /// <summary>
    /// A show request is dropped unless the viewed role is the local player. A hide request always
    /// applies.
    /// </summary>
    public void DispGarbagePanel(bool enable, string coin = "")
    {
        if (enable)
        {
            if (UIFight.m_iRolelogicID != UserManager.Instance.RoleLogicID)
            {
                return;
            }
        }
        m_kButton_Garbage.SetActive(enable);
        m_kButton_Garbage.transform.GetChild(0).gameObject.SetActive(false);
        this.m_kRcScript.Get("Text_Garbage").GetComponent<UnityEngine.UI.Text>().text = coin;
    }

    /// <summary>
    /// Same rule as DispGarbagePanel. The refund text is prefixed with "+".
    /// </summary>
    void DisplayDestory(bool enable, string coin = "")
    {
        if (enable)
        {
            if (UIFight.m_iRolelogicID != UserManager.Instance.RoleLogicID)
            {
                return;
            }
        }

        m_kImage_Destory.SetActive(enable);
        this.m_kRcScript.Get("Text_Destory").GetComponent<UnityEngine.UI.Text>().text = "+" + coin;
    }

    /// <summary>
    /// Returns the nearest of the 21 slot positions within 110 units, or -1. Because the comparison
    /// is strict, ties keep the lower index. Example: 80 units from slot 4 and 60 from slot 5 gives
    /// 5.
    /// </summary>
    int GetCanPlacePos(Vector2 eventCardPos)
    {
        float kDistance = 110;
        int kResPos = -1;
        for (int i = 0; i < this.m_kPawnItemDefaultPosList.Count; i++)
        {
            Vector2 kPos = this.m_kPawnItemDefaultPosList[i];
            float kTmp = Vector2.Distance(kPos, eventCardPos);
            if (kTmp < kDistance)
            {
                kDistance = kTmp;
                kResPos = i;
            }
        }
        return kResPos;
    }

    /// <summary>
    /// Colors only line-up slots 0 to 8. During the Action state all are red. Otherwise, with a
    /// full line-up, occupied slots are green and empty ones red; with room left, all are green.
    /// DragCardUp later hides empty slots by these colors.
    /// </summary>
    void DisGuidePlacePos(bool lineUpFull)
    {
        if (FightManager.Instance.FightCurrentState == FIGHT_STATE.Action)
        {
            for (int i = 0; i < 9; ++i)
            {
                var card = this.m_kAuraLightList[i];
                card.gameObject.SetActive(true);
                Color color = Color.red;
                card.GetComponent<UnityEngine.UI.Image>().color = color; ;
            }
        }
        else
        {
            if (lineUpFull)
            {
                List<int> list = new List<int>();
                foreach (var card in this.m_kAuraKongFuDic)
                {
                    list.Add(card.Key);
                }
                for (int i = 0; i < 9; ++i)
                {
                    var card = this.m_kAuraLightList[i];
                    card.gameObject.SetActive(true);
                    var image = card.GetComponent<UnityEngine.UI.Image>();
                    if (list.Contains(i))
                    {
                        image.color = Color.green;
                    }
                    else
                    {
                        image.color = Color.red;
                    }
                }
            }
            else
            {
                for (int i = 0; i < 9; ++i)
                {
                    var card = this.m_kAuraLightList[i];
                    card.gameObject.SetActive(true);
                    Color color = Color.green;
                    card.GetComponent<UnityEngine.UI.Image>().color = color;
                }
            }
        }
    }

    #region 解决已知问题
    /// <summary>
    /// Always clears the existing guide first. A new one is drawn only for the local player,
    /// outside the Action state, with room in the line-up and a best bench skill available. It
    /// points from that bench slot to BestLineUpSkillItemPos.
    /// </summary>
    void CheckDisplayLineUpGuideEffect()
    {
        if (UIFight.m_iRolelogicID != UserManager.Instance.RoleLogicID)
        {
            DisplayLineUpGuideEffect(0, 0, false);
            return;
        }

        //移除引导
        this.DisplayLineUpGuideEffect(0, 0, false);

        if (UserManager.Instance.RoleLogicID != UIFight.m_iRolelogicID)
            return;

        if (FightManager.Instance.FightCurrentState == FIGHT_STATE.Action)
        {
            return;
        }

        FightRoleItem localRoelItem = FightManager.Instance.FightPlayerRoleItem;
        if (localRoelItem == null)
        {
            return;
        }

        if (!(localRoelItem.m_iCurrentLineUpCount < localRoelItem.m_iMaxLineUpCount))
        {
            return;
        }

        int bestLineUpPos = localRoelItem.BestLineUpSkillItemPos;
        FightRoleSkillPoint bestFightRoleSkillPoint = localRoelItem.BestBenchSkillItemIndex;

        if (bestFightRoleSkillPoint == null)
        {
            return;
        }

        this.DisplayLineUpGuideEffect(bestFightRoleSkillPoint.m_kSkillGridPos, bestLineUpPos, true);
    }
    /// <summary>
    /// Disabling clears every effect with this name through EffectManager. Enabling spawns one
    /// effect only if none is stored, then moves it.
    /// </summary>
    void DisplayLineUpGuideEffect(int source, int target, bool enable)
    {
        if (!enable)
        {
            m_kLineUpLineEffect = null;
            EffectManager.Instance.ClearEffect("Fx_ui_Line_Effect");
        }
        else
        {
            if (this.m_kLineUpLineEffect == null)
            {
                m_kLineUpLineEffect = EffectManager.Instance.SpawnEffectHere("Fx_ui_Line_Effect", m_kAuraLightList[source].transform, -1);
            }

            this.m_kLineUpLineEffect_TargetPos = this.m_kAuraLightList[target].transform.localPosition;
            this.m_kLineUpLineEffect_SourceIndex = source;

            this.RefreshLineUpGuideEffectPos(this.m_kAuraLightList[this.m_kLineUpLineEffect_SourceIndex].transform.localPosition, this.m_kLineUpLineEffect_SourceIndex);
        }
    }
    //引导线更新
    void RefreshLineUpGuideEffectPos(Vector3 source, int index)
    {
        //位置没有更新.
        if (index != this.m_kLineUpLineEffect_SourceIndex)
        {
            return;
        }
        if (this.m_kLineUpLineEffect == null)
            return;

        this.m_kLineUpLineEffect.transform.localPosition = source;
        this.m_kLineUpLineEffect.transform.GetChild(0).localPosition = this.m_kLineUpLineEffect_TargetPos - source + new Vector3(0, -25, 0);
    }
    //缘分引导
    void DisplayLineGuideEffect_Fate(UISubAuraKongFu sourceUI, bool enable)
    {
        if (!enable)
        {
            m_kLineEffect_Fate.Clear();
            EffectManager.Instance.ClearEffect("Fx_ui_Line_Effect_Fate");
            return;
        }
        // With no related cards the map stays empty, so the list is recomputed on the next frame.
        List<int> posList = GetFateSkillList(sourceUI);
        if (m_kLineEffect_Fate.Count == 0)
        {
            foreach (var pos in posList)
            {
                m_kLineEffect_Fate.Add(pos, EffectManager.Instance.SpawnEffectHere("Fx_ui_Line_Effect_Fate", m_kAuraLightList[pos].transform, -1));
            }
        }

        foreach (var iterator in m_kLineEffect_Fate)
        {
            Vector3 sorceTransform = sourceUI.GetLocalPosition();
            iterator.Value.transform.localPosition = sorceTransform;
            iterator.Value.transform.GetChild(0).localPosition = m_kAuraLightList[iterator.Key].transform.localPosition - sorceTransform + new Vector3(0, -25, 0);
        }
    }
    #endregion
    /// <summary>
    /// Timeline: at 0 s the sell effect appears at the drop point; at 0.2 s a trail flies to the
    /// position from GetYuIconPostion over 1 s; at 1.2 s a gain effect plays there and the info
    /// refreshes. Each callback exits if the viewed role changed or End has cleared
    /// m_kUISub_Fight_Top.
    /// </summary>
    private void StartPlayDestoryAnim(Vector3 vecPosition, Int64 iRoleLogicId)
    {
        float wait = 1f;
        float dur = 1f;

        var ani = EffectManager.Instance.SpawnEffectHere("Fx_ui_shoumai", m_kImage_Destory.transform.parent, wait);
        ani.transform.position = vecPosition;

        var tweenerCore = DOTween.Sequence();
        tweenerCore.AppendInterval(wait - 0.8f);
        tweenerCore.AppendCallback(() =>
        {
            if (UIFight.m_iRolelogicID != iRoleLogicId || m_kUISub_Fight_Top == null)
            {
                return;
            }

            var aniInner = EffectManager.Instance.SpawnEffectHere("Fx_ui_shoumai_tuowei", m_kImage_Destory.transform.parent, dur);
            aniInner.transform.position = vecPosition;
            var targetPostion = m_kUISub_Fight_Top.GetYuIconPostion();
            aniInner.transform.DOBlendableMoveBy(targetPostion - aniInner.transform.position, dur);
            // Random.Range with ints excludes the upper bound, giving -500 to 499. The linear
            // -rand move and the eased +rand move add up to zero vertical offset at the end, so
            // the trail arcs sideways mid-flight and still lands on target.
            int rand = UnityEngine.Random.Range(-500, 500);
            aniInner.transform.DOBlendableLocalMoveBy(new Vector3(0, -rand, 0), dur);
            aniInner.transform.DOBlendableLocalMoveBy(new Vector3(0, rand, 0), dur).SetEase(Ease.OutQuart);
        });

        tweenerCore.AppendInterval(dur);
        tweenerCore.AppendCallback(() =>
        {
            if (UIFight.m_iRolelogicID != iRoleLogicId || m_kUISub_Fight_Top == null)
            {
                return;
            }
            var aniAdd = EffectManager.Instance.SpawnEffectHere("Fx_ui_gouyuzengjia", m_kImage_Destory.transform.parent);
            aniAdd.transform.position = m_kUISub_Fight_Top.GetYuIconPostion();
            DisPlayerInfo();
        });
    }

    /// <summary>
    /// Collects line-up slots (below 9) holding a card of the same iSect or iWay as the dragged
    /// one. Cards with the same config id are skipped, which also excludes the dragged card itself.
    /// </summary>
    private List<int> GetFateSkillList(UISubAuraKongFu sourceUI)
    {
        var tmpList = new List<int>();
        var sourceConfig = Config_Skill.Instance.Get(sourceUI.m_iConfigID);
        foreach (var card in m_kAuraKongFuDic)
        {
            //跳过自身.
            if (card.Value.m_iConfigID == sourceUI.m_iConfigID || card.Key >= 9)
                continue;

            var destinationConfig = Config_Skill.Instance.Get(card.Value.m_iConfigID);

            if (sourceConfig.iSect == destinationConfig.iSect || sourceConfig.iWay == destinationConfig.iWay)
            {
                tmpList.Add(card.Key);
            }
        }

        return tmpList;
    }

    /// <summary>
    /// The borrowed top bar is updated from here while this panel owns it.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
        this.m_kUISub_Fight_Top.Update(dt);
    }

    /// <summary>
    /// Tear-down order: listeners and button handlers go first, then live slot cards and shop cards
    /// are ended. The shared sub-panels are returned to UIFight roots and the fight title is
    /// restored.
    /// </summary>
    public override void End()
    {
        base.End();
        EventLib.RemoveListener<Int64>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);

        EventLib.RemoveListener<int>(FightEvent.ReadlyState, this.onEventCallback_ReadlyState);
        EventLib.RemoveListener(FightEvent.FightAnimStart, this.onEventCallback_FightAnimStart);
        EventLib.RemoveListener(FightEvent.ActionState, this.onEventCallback_ActionState);
        EventLib.RemoveListener(FightEvent.SumaryState, this.onEventCallback_SumaryState);
        EventLib.RemoveListener<Int64>(FightEvent.FinishState, this.onEventCallback_FinishState);
        EventLib.RemoveListener<Int64, Int64, int, int, bool>(FightEvent.PaySkill, this.onEventCallback_PayCard);

        EventLib.RemoveListener<long, List<int>, long, int>(FightEvent.ComposeSkillStar, this.onEventCallback_ComposeCardStar);
        EventLib.RemoveListener<UISubAuraKongFu>(FightEvent.SelectSkill, this.onEventCallback_SelectCard);
        EventLib.RemoveListener<long>(FightEvent.UpdateShop, this.onEventCallback_UpdateShop);
        EventLib.RemoveListener<Int64, int, Int64, int>(FightEvent.SellSkill, this.onEventCallback_SellCard);
        EventLib.RemoveListener<Int64, int, int, int, bool>(FightEvent.EnhanceExp, this.onEventCallback_EnhanceExp);
        EventLib.RemoveListener<Int64, int, int>(FightEvent.UpdateSkillPos, this.onEventCallback_UpdateSkillPos);
        EventLib.RemoveListener<Int64, bool>(FightEvent.SwitchLockShop, this.onEventCallback_SwitchLockShop);
        EventLib.RemoveListener<Int64>(UIManager_Event.UIOperation_SelectCharacter, this.onEventCallback_SelectPlayer);
        EventLib.RemoveListener<List<String>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);

        EventLib.RemoveListener<UISubAuraKongFu>(DragComponentEvent.DragUp, onEventCallback_DragCardUp);
        EventLib.RemoveListener<UISubAuraKongFu>(DragComponentEvent.Draging, onEventCallback_DragingCard);

        this.m_kButtonRefresh.GetComponent<UnityEngine.UI.Button>().onClick.RemoveListener(onClickButton_UpdateShop);
        this.m_kButtonUnLock.GetComponent<UnityEngine.UI.Button>().onClick.RemoveListener(onClickButtonSwitchLockShop);
        this.m_kButtonExp.GetComponent<UnityEngine.UI.Button>().onClick.RemoveListener(onClickButtonButtonExp);
        this.m_kButton_Garbage.GetComponent<UnityEngine.UI.Button>().onClick.RemoveListener(onClickButtonSellCard);
        m_kButtonPlayerPic.GetComponent<UnityEngine.UI.Button>().onClick.RemoveListener(onClickButtonReturn);
        m_kButton_PanelShop.GetComponent<UnityEngine.UI.Button>().onClick.RemoveAllListeners();
        this.m_kButtonNextQuality.GetComponent<UnityEngine.UI.Button>().onClick.RemoveListener(onClickButton_NextQuality);

        //释放商店灯数据
        foreach (var kong in m_kAuraKongFuDic)
        {
            if (kong.Value.m_bDestroy == false)
            {
                kong.Value.End();
            }
        }
        m_kAuraKongFuDic.Clear();
        foreach (var pawn in this.m_kShopKongFuList)
        {
            pawn.End();
        }
        this.m_kShopKongFuList.Clear();
        m_kUISub_Fight_Top.SetFightTitle(true);
        m_kUISub_Fight_Top.SetParentAndInit(m_kUIFight.m_kUISub_Fight_Top_Root.transform);
        m_kUISub_FateAndPlayer.SetParentAndInit(m_kUIFight.m_kUISub_FateAndPlayer_Root.transform);
        // Clearing these references is what the pending sell-animation callbacks check to detect
        // that the panel has closed.
        m_kUISub_Fight_Top = null;
        m_kUISub_FateAndPlayer = null;
        EffectManager.Instance.ClearEffect("Fx_ui_Line_Effect_Fate");
        EffectManager.Instance.ClearEffect("Fx_ui_zhiyin");
        EffectManager.Instance.ClearEffect("Fx_ui_Line_Effect");;
    }

    /// <summary>
    /// The shop panel and the fate/player root are shown exclusively. The fate view is refreshed
    /// whenever it becomes visible.
    /// </summary>
    public void SwitchMainPanel(bool enable)
    {
        m_bOpenShopPanel = enable;
        m_kRcScript.Get("Image_Open").SetActive(!m_bOpenShopPanel);
        m_kRcScript.Get("Image_Close").SetActive(m_bOpenShopPanel);
        m_kImage_ShopBg.SetActive(m_bOpenShopPanel);

        m_kRcScript.Get("UISub_FateAndPlayer_Root").SetActive(!m_bOpenShopPanel);
        m_kRcScript.Get("Panel_Shop").SetActive(m_bOpenShopPanel);

        if (!m_bOpenShopPanel) m_kUISub_FateAndPlayer.DispPlayersAndFate();
    }
    /// <summary>
    /// Player info comes from the local player, or from the viewed role once the local player's HP
    /// is zero. The lock icon always follows the local player, and the portrait always follows the
    /// viewed role.
    /// </summary>
    public void DisPlayerInfo()
    {
        FightRoleItem fightRoleMainPlayer = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);
        if (fightRoleMainPlayer.m_iCurrentHP <= 0)
        {
            fightRoleMainPlayer = FightManager.Instance.GetFightRoleItem(UIFight.m_iRolelogicID);
        }
        m_kRcScript.Get("Image_Lock").gameObject.SetActive(FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID).m_bLockRefresh);
        bool bIsSelf = UIFight.m_iRolelogicID == UserManager.Instance.RoleLogicID;
        if (bIsSelf)
        {
            // A m_iNextLevelExp of 0 marks top level: the max badge shows and the exp button is
            // disabled.
            if (fightRoleMainPlayer.m_iNextLevelExp == 0)
            {
                m_kRcScript.Get("Text_Exp").GetComponent<UnityEngine.UI.Text>().text = "满级";
                m_kRcScript.Get("Text_Exp").GetComponent<UnityEngine.UI.Text>().color = UILib.HexToColor("00FF11");
                m_kRcScript.Get("Image_Level_cycle").SetActive(false);
                m_kRcScript.Get("Image_LevelMAX").SetActive(true);
                m_kButtonExp.GetComponent<UnityEngine.UI.Button>().enabled = false;
                m_kRcScript.Get("Text_Exp").SetActive(true);
            }
            else
            {
                m_kRcScript.Get("Text_Exp").SetActive(true);
                m_kRcScript.Get("Image_Level_cycle").SetActive(true);
                m_kRcScript.Get("Image_LevelMAX").SetActive(false);
                m_kButtonExp.GetComponent<UnityEngine.UI.Button>().enabled = true;
                this.m_kRcScript.Get("Text_Exp").GetComponent<UnityEngine.UI.Text>().text = (fightRoleMainPlayer.m_iExp.ToString() + "/" + fightRoleMainPlayer.m_iNextLevelExp.ToString());
                // Example: exp 6 with next-level exp 10 shows "6/10" and fills the ring to 0.6.
                m_kRcScript.Get("Image_Level_cycle").GetComponent<UnityEngine.UI.Image>().fillAmount = (float)fightRoleMainPlayer.m_iExp / (float)fightRoleMainPlayer.m_iNextLevelExp;
            }
        }
        else
        {
            this.m_kRcScript.Get("Text_Exp").SetActive(false);
            m_kRcScript.Get("Image_Level_cycle").SetActive(false);
            m_kRcScript.Get("Image_LevelMAX").SetActive(true);
            m_kButtonExp.GetComponent<UnityEngine.UI.Button>().enabled = false;
        }

        // The refresh button looks affordable when the chosen role has at least
        // FightConfig.UPDATE_SHOP_COST coins.
        bool bRefresh = fightRoleMainPlayer.m_iCoin >= FightConfig.UPDATE_SHOP_COST;
        m_kRcScript.Get("Image_Refresh_T").gameObject.SetActive(bRefresh);
        m_kRcScript.Get("Image_Refresh_F").gameObject.SetActive(!bRefresh);

        m_kRcScript.Get("Text_CostMoney").GetComponent<UnityEngine.UI.Text>().text = FightConfig.ENHANCE_EXP_COST.ToString();
        m_kUISub_Fight_Top.DisPlayerInfo();
        m_kUISub_FateAndPlayer.RefreshAllParams(false);
        fightRoleMainPlayer = FightManager.Instance.GetFightRoleItem(UIFight.m_iRolelogicID);
        var iconSprite = UIManager.Instance.GetImageSprite(fightRoleMainPlayer.PlayerCharacterBodyIcon, "dynui_playerpic");
        m_kRcScript.Get("Image_PlayerPic").GetComponent<UnityEngine.UI.Image>().sprite = iconSprite;
    }

    /// <summary>
    /// Ends and rebuilds every shop card from the local player's shop list. Empty slots are
    /// skipped, but i keeps counting, so each item stays at its own shop position.
    /// </summary>
    public void DisplayShopItem(bool bPlayAni = false)
    {
        GameObject kPanelShopKongFu = this.m_kRcScript.Get("Panel_Shop_KongFu") as UnityEngine.GameObject;
        FightRoleItem fightRoleMainPlayer = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);

        foreach (var cache in this.m_kShopKongFuList)
        {
            cache.End();
        }
        this.m_kShopKongFuList.Clear();

        int iTotalCount = fightRoleMainPlayer.m_kShopSkillPointList.Count;
        for (int i = 0; i < iTotalCount; ++i)
        {
            var skillPoint = fightRoleMainPlayer.m_kShopSkillPointList[i];
            if (skillPoint == null)
            {
                continue;
            }
            if (skillPoint.m_kSkillItem == null)
            {
                continue;
            }

            UISubShopKongFu uiAuraKongFu = new UISubShopKongFu();
            uiAuraKongFu.Creator("UISubShopKongFu");

            uiAuraKongFu.Start(new System.Object[]
            {
                skillPoint, i , kPanelShopKongFu
            });
            uiAuraKongFu.UpdateTransfromPos(this.m_kShopDefaultPosList[i]);

            //动画相关
            if (bPlayAni)
            {
                uiAuraKongFu.PlayAnimSpawn();
            }
            else
            {
                uiAuraKongFu.PlayAnimIdle();
            }
            this.m_kShopKongFuList.Add(uiAuraKongFu);
        }
    }

    void EnableLock(bool bIslock)
    {
        this.m_kRcScript.Get("Image_Lock").gameObject.SetActive(bIslock);
    }

    /// <summary>
    /// With bSect, cards whose iSect equals configId are marked; otherwise cards whose iWay equals
    /// it are marked.
    /// </summary>
    public void SelectAllSubAura(bool enable, bool bSect, int configId)
    {
        Config_Skill_Object currentSkillConfig;
        foreach (var kong in m_kAuraKongFuDic)
        {
            currentSkillConfig = Config_Skill.Instance.Get(kong.Value.m_iConfigID);
            if (bSect && currentSkillConfig.iSect == configId)
            {
                kong.Value.Select(enable);
            }
            if (!bSect && currentSkillConfig.iWay == configId)
            {
                kong.Value.Select(enable);
            }
        }
    }

    /// <summary>
    /// Brings m_kAuraKongFuDic in line with the viewed role's skill points. Empty slots lose their
    /// card and show the outline. Occupied slots keep a card with the same logic id, otherwise it
    /// is replaced. New cards get no spawn animation. Each skill point must be non-null, and at
    /// most 21 slots can be shown.
    /// </summary>
    private void DisPlayAuraCard()
    {
        FightRoleItem fightRoleMainPlayer = FightManager.Instance.GetFightRoleItem(UIFight.m_iRolelogicID);
        int auraFieldCount = fightRoleMainPlayer.m_kRoleSkillPointList.Count;
        for (int kGridPos = 0; kGridPos < auraFieldCount; ++kGridPos)
        {
            var mSkillPoint = fightRoleMainPlayer.m_kRoleSkillPointList[kGridPos];
            if (mSkillPoint.m_kSkillItem == null)
            {
                this.m_kAuraLightList[kGridPos].gameObject.SetActive(false);
                m_kAuraLineList[kGridPos].SetActive(true);
                if(m_kAuraKongFuDic.ContainsKey(kGridPos))
                {
                    if (m_kAuraKongFuDic[kGridPos].m_bDestroy == false)
                    {
                        m_kAuraKongFuDic[kGridPos].End();
                    }
                    m_kAuraKongFuDic.Remove(kGridPos);
                }
            }
            else
            {
                this.m_kAuraLightList[kGridPos].gameObject.SetActive(true);
                m_kAuraLineList[kGridPos].SetActive(false);
                var imageComponent = m_kAuraLightList[kGridPos].GetComponent<UnityEngine.UI.Image>();
                imageComponent.color = UnityEngine.Color.white;

                if (m_kAuraKongFuDic.ContainsKey(kGridPos))
                {
                    if (m_kAuraKongFuDic[kGridPos].m_iLogicID == mSkillPoint.m_kSkillItem.m_iLogicID)
                    {
                        continue;
                    }
                    if(m_kAuraKongFuDic[kGridPos].m_bDestroy == false)
                    {
                        m_kAuraKongFuDic[kGridPos].End();
                    }
                    m_kAuraKongFuDic.Remove(kGridPos);
                }
                UISubAuraKongFu kUISubAuraKongFu = new UISubAuraKongFu();
                kUISubAuraKongFu.Creator("UISubAuraKongFu");

                // The third argument is true only when the viewed role is the local player.
                kUISubAuraKongFu.Start(new System.Object[]
                {
                    mSkillPoint.m_kSkillItem, kGridPos,UIFight.m_iRolelogicID == UserManager.Instance.RoleLogicID,this.m_kPanelAuraKongFu
                });
                kUISubAuraKongFu.UpdateTransfromPos(this.m_kPawnItemDefaultPosList[kGridPos]);
                m_kAuraKongFuDic.Add(kGridPos, kUISubAuraKongFu);
            }
        }
        this.CheckDisplayLineUpGuideEffect();
        this.DisPlayPolyImage();
    }

    /// <summary>
    /// Builds four polygon weights. Axes 1 and 3 get 0.33 per star of each non-bench skill. Every
    /// active sect and way fate adds its four record values to the matching axes.
    /// </summary>
    private void DisPlayPolyImage()
    {
        FightRoleItem fightRoleMainPlayer = FightManager.Instance.GetFightRoleItem(UIFight.m_iRolelogicID);
        List<float> AttrList = new List<float>
        {
            0, 0, 0, 0
        };
        var skillPointList = fightRoleMainPlayer.m_kRoleSkillPointList;
        foreach (var skill in skillPointList)
        {
            if (skill.m_kSkillItem == null) continue;
            if (skill.m_kSkillPos == FIGHT_SKILL_POS.Bench)
            {
                continue;
            }
            AttrList[0] += 0;
            AttrList[1] += skill.m_kSkillItem.m_iStarLevel * 0.33f;
            AttrList[2] += 0;
            AttrList[3] += skill.m_kSkillItem.m_iStarLevel * 0.33f;
        }
        List<int> fates = new List<int>();
        //宗缘
        foreach (var sect in fightRoleMainPlayer.m_kSectFateTakeEffectDict)
        {
            var config = Config_Sects.Instance.Get(sect.Key);
            var required = config.kRequired;
            // Scanning tiers from the end picks the last one whose requirement is met. Example:
            // requirements [2,4,6] with 5 cards stop at index 1 and add iFates[1].
            for (int i = required.Count - 1; i >= 0; i--)
            {
                if (required[i] <= sect.Value.Count)
                {
                    fates.Add(config.iFates[i]);
                    break;
                }
            }
        }
        //门缘
        foreach (var way in fightRoleMainPlayer.m_kWayFateTakeEffectDict)
        {
            var config = Config_Ways.Instance.Get(way.Key);
            var required = config.kRequired;
            for (int i = required.Count - 1; i >= 0; i--)
            {
                if (required[i] <= way.Value.Count)
                {
                    fates.Add(config.iFates[i]);
                    break;
                }
            }
        }
        //缘分
        foreach (var fate in fates)
        {
            var fateRecord = Config_Fates.Instance.Get(fate).kRecords;
            AttrList[0] += fateRecord[0];
            AttrList[1] += fateRecord[1];
            AttrList[2] += fateRecord[2];
            AttrList[3] += fateRecord[3];
        }
        // Each sum is capped at 10 and mapped to 0.1 to 1.0 through x/10, then /10*9+0.1. Example:
        // three 2-star line-up skills give 1.98, then 0.198, then 0.2782.
        AttrList[0] = UnityEngine.Mathf.Min(AttrList[0] / 10, 1);
        AttrList[1] = UnityEngine.Mathf.Min(AttrList[1] / 10, 1);
        AttrList[2] = UnityEngine.Mathf.Min(AttrList[2] / 10, 1);
        AttrList[3] = UnityEngine.Mathf.Min(AttrList[3] / 10, 1);
        AttrList[0] = AttrList[0] / 10 * 9 + 0.1f;
        AttrList[1] = AttrList[1] / 10 * 9 + 0.1f;
        AttrList[2] = AttrList[2] / 10 * 9 + 0.1f;
        AttrList[3] = AttrList[3] / 10 * 9 + 0.1f;
        m_kPolygonImage.RefreshWeights(AttrList[0], AttrList[1], AttrList[2], AttrList[3]);
    }


    /// <summary>
    /// The fate view is refreshed before the flip. The sound follows the new state.
    /// </summary>
    public void onClickSwitchMainPanel()
    {
        m_kUISub_FateAndPlayer.DispPlayersAndFate();
        m_bOpenShopPanel = !m_bOpenShopPanel;
        SwitchMainPanel(m_bOpenShopPanel);
        AudioManager.Instance.PlayAudioEffect(m_bOpenShopPanel ? "Yinxiao_ui03" : "Yinxiao_ui03_1", (int)AUDIO_TYPE.UI);
    }

    /// <summary>
    /// Refreshes UIFight before this panel ends and hands back the shared sub-panels.
    /// </summary>
    void onClickButtonReturn()
    {
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick", (int)AUDIO_TYPE.UI);
        var ui = UIManager.Instance.GetUI<UIFight>();
        ui?.RefreshAllPars();
        this.End();
    }
    /// <summary>
    /// Selling needs a selected card that passes CheckSellSkill. As with a drag sell, the card is
    /// removed locally and its position stored before the request goes out. The sell button hides
    /// in every case.
    /// </summary>
    public void onClickButtonSellCard()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong1");
        if (this.selectedUISub != null)
        {
            if (!FightManager.Instance.CheckSellSkill(this.selectedUISub.m_iPosIndex))
            {
                return;
            }

            m_kSelledSkillPos = this.selectedUISub.GetPostion();
            this.selectedUISub.End();
            this.m_kAuraKongFuDic.Remove(this.selectedUISub.m_iPosIndex);

            Client2GameServer_ReqSellSkill_Sender data = new AutoGen.Client2GameServer_ReqSellSkill_Sender();
            data.m_kMessage.TargetPos = this.selectedUISub.m_iPosIndex;
            data.Send(NetHelper.GetGameServerSession());
        }
        DispGarbagePanel(false, "");
    }
    /// <summary>
    /// The sound plays even when the check fails. The shop itself is rebuilt only when the
    /// UpdateShop event arrives.
    /// </summary>
    public void onClickButton_UpdateShop()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_shuaxin", (int)AUDIO_TYPE.UI);
        if (!FightManager.Instance.CheckUpdateShopSkillList())
        {
            return;
        }

        Client2GameServer_ReqUpdateShopList_Sender data = new AutoGen.Client2GameServer_ReqUpdateShopList_Sender();
        data.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// Asks for the opposite of the local lock state. The icon changes only when SwitchLockShop
    /// comes back.
    /// </summary>
    void onClickButtonSwitchLockShop()
    {
        EffectManager.Instance.SpawnEffectHere("Fx_ui_shangdiansuoding", m_kRcScript.Get("Image_LockSelected").transform, 0.25f, true);
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick", (int)AUDIO_TYPE.UI);

        Client2GameServer_ReqSwitchLockShop_Sender data = new AutoGen.Client2GameServer_ReqSwitchLockShop_Sender();
        data.m_kMessage.IsSwitchOn = !FightManager.Instance.FightPlayerRoleItem.m_bLockRefresh;
        data.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// Sends the request only if CheckEnhanceExp passes. The display updates on the EnhanceExp
    /// event.
    /// </summary>
    public void onClickButtonButtonExp()
    {
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick", (int)AUDIO_TYPE.UI);

        if (!FightManager.Instance.CheckEnhanceExp())
        {
            return;
        }

        Client2GameServer_ReqEnhanceExp_Sender data = new AutoGen.Client2GameServer_ReqEnhanceExp_Sender();
        data.Send(NetHelper.GetGameServerSession());
    }
}
