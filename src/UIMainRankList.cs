/*
 * Shows three leaderboards (ladder, championship and win streak) in a virtual list, and three
 * toggles switch between them. Lists arrive through EventLib events and are cached per type, and
 * each callback redraws only when its type is the selected one. Refresh ends all row items and
 * passes the chosen cached list to VirtualList. If that list is still null, Refresh asks the game
 * server for it and returns, so the matching callback redraws later. VirtualList calls
 * OnActiveItem for each row it shows, which creates or rebinds a UISubRankList_Item keyed by role
 * ID. Clicking a row or the self-rank button selects it and swaps the Spine character preview.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Google.Protobuf.Collections;
using Protocol;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;


/// <summary>排行榜面板</summary>
public class UIMainRankList : UIBase
{
    /// <summary>
    /// Each cached list stays null until its event arrives, and Refresh and OnActiveItem treat null
    /// as not loaded yet.
    /// </summary>
    RepeatedField<DB_ROLE_INFO> m_kScoreRaceRankList;   //天梯榜
    RepeatedField<DB_ROLE_INFO> m_kWinFirstRankList;    //夺冠榜
    RepeatedField<DB_ROLE_INFO> m_kWinningStreakRankList; //连胜榜
    
    GameObject m_kScroll_View;
    SkeletonGraphic m_kSpine_Charator;
    GameObject m_kToggle_RankScoreList;
    GameObject m_kToggle_ChampionList;
    GameObject m_kToggle_WinningList;
    GameObject m_kViewContent;
    VirtualList m_kVirtualList;
    /// <summary>
    /// Selected RankType stored as int; OnActiveItem and the three callbacks read it to decide
    /// which cached list is live.
    /// </summary>
    int m_iRankType;
    GameObject m_kButton_SelfRank;
    /// <summary>
    /// Row items are keyed by role ID, not by row. Refresh ends and empties this on every redraw,
    /// so it holds items only for rows shown since then, and a role listed twice shares one item.
    /// </summary>
    Dictionary<long, UISubRankList_Item> m_kUISubItemDic = new Dictionary<long,UISubRankList_Item>();
    /// <summary>
    /// 1-based position of the local role in the shown list, or -1 when it is absent; set by
    /// Refresh.
    /// </summary>
    int m_iMyRanking;
    /// <summary>
    /// Pending (row object, index) activations, which Update drains one per frame.
    /// </summary>
    Dictionary<GameObject, int> m_kActiveCacheDic = new Dictionary<GameObject, int>();
    public GameObject m_kButtonClose;

    public override void Start(params object[] p)
    {
        base.Start(p);

        // 添加事件监听
        EventLib.AddListener<RepeatedField<DB_ROLE_INFO>>(UIMainRankList_Event.RltScoreRaceRank, onEventScoreRaceRankCallback);        //天梯排行榜
        EventLib.AddListener<RepeatedField<DB_ROLE_INFO>>(UIMainRankList_Event.RltWinningStreakRank, onEventWinningStreakRankCallback);//连胜排行榜
        EventLib.AddListener<RepeatedField<DB_ROLE_INFO>>(UIMainRankList_Event.RltWinFirstRank, onEventWinFirstRankCallback);    //夺冠排行榜

        //返回按钮
        m_kButtonClose = m_kRcScript.Get("Button_Close");
        m_kButtonClose.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);

        //自己排名
        m_kButton_SelfRank = m_kRcScript.Get("Button_SelfRank");
        // Stays hidden until ladder data arrives, because only the ladder callback shows it again.
        m_kButton_SelfRank.SetActive(false);
        m_kButton_SelfRank.GetComponent<Button>().onClick.AddListener(onClickButton_SelfRank);

        //虚拟列表
        m_kViewContent = m_kRcScript.Get("ViewContent");
        m_kVirtualList = m_kViewContent.GetComponent<VirtualList>();
        // VirtualList reports each row it brings into view through this event, and that drives
        // OnActiveItem.
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);

        //滚动条
        m_kScroll_View = m_kRcScript.Get("Scroll View");
        m_kSpine_Charator = m_kRcScript.Get("Spine_Charator").GetComponent<SkeletonGraphic>();
        m_kRcScript.Get("Spine_Charator").SetActive(false);
        // The preview and the list stay hidden until a callback with data for the selected tab
        // turns them on.
        m_kViewContent.SetActive(false);

        //菜单按钮
        m_kToggle_RankScoreList = m_kRcScript.Get("Toggle_RankScoreList");
        m_kToggle_ChampionList = m_kRcScript.Get("Toggle_ChampionList");
        m_kToggle_WinningList = m_kRcScript.Get("Toggle_WinningList");
        m_kToggle_RankScoreList.GetComponent<Toggle>().onValueChanged.AddListener((bison) => { onToggleValueChange_Menu(bison, (int)RankType.Rank_Score); });
        m_kToggle_ChampionList.GetComponent<Toggle>().onValueChanged.AddListener((bison) => { onToggleValueChange_Menu(bison, (int)RankType.Rank_WinFirst); });
        m_kToggle_WinningList.GetComponent<Toggle>().onValueChanged.AddListener((bison) => { onToggleValueChange_Menu(bison, (int)RankType.Rank_WinningStreak); });

        // Setting isOn to true on a toggle that is off fires onValueChanged, and its listener
        // already calls Refresh. When the toggle is already on, no event fires, so the type is set
        // directly. In the off case Refresh then runs a second time below.
        bool isOn = m_kToggle_RankScoreList.GetComponent<Toggle>().isOn;
        if (isOn)
            m_iRankType = (int)RankType.Rank_Score;
        else
            m_kToggle_RankScoreList.GetComponent<Toggle>().isOn = true;

        Refresh((int)m_iRankType);
    }

    private void onClickButton_SelfRank()
    {
        // Both -1 (not on the list) and the initial 0 stop here.
        if (m_iMyRanking <= 0)
            return;
        RectTransform kContentRect = m_kViewContent.GetComponent<RectTransform>();
        float fBaseHeight = m_kScroll_View.GetComponent<RectTransform>().sizeDelta.y;
        // Scrolls only when the content is taller than the viewport. The offset is (rank-1)*62.5,
        // capped at content minus viewport height. For example, rank 10 gives 562.5, and with
        // content 1000 and viewport 600 the cap of 400 wins.
        if (kContentRect.sizeDelta.y > fBaseHeight)
        {
            float value = (m_iMyRanking - 1) * 62.5f;
            value = value > kContentRect.sizeDelta.y - fBaseHeight ? kContentRect.sizeDelta.y - fBaseHeight : value;
            kContentRect.localPosition = new Vector3(0, value);
        }
        UISubRankList_Item kSubItem;
        // The local role's item exists only if the virtual list has already activated its row;
        // otherwise the list scrolls but no row is selected.
        m_kUISubItemDic.TryGetValue(UserManager.Instance.RoleLogicID, out kSubItem);
        if (kSubItem != null)
        {
            kSubItem.onClickButtonRefreshSpine();
        }
    }


    /// <summary>请服务器拉取排行榜数据</summary>
    void ReqScoreRaceRank()
    {
        // Requests all three lists at once, and the replies come back through the three events
        // registered in Start.
        var req = new AutoGen.Client2GameServer_ReqScoreRaceRank_Sender();
        req.Send(NetHelper.GetGameServerSession());

        var req1 = new AutoGen.Client2GameServer_ReqWinningStreakRank_Sender();
        req1.Send(NetHelper.GetGameServerSession());

        var req2 = new AutoGen.Client2GameServer_ReqWinFirstRank_Sender();
        req2.Send(NetHelper.GetGameServerSession());
    }


    // 天梯排行榜事件接受
    void onEventScoreRaceRankCallback(RepeatedField<DB_ROLE_INFO> kScoreRaceRankList)
    {
        Debug.Log(string.Format("天梯排行榜 {0}", kScoreRaceRankList.Count));
        // The list is cached even when another tab is selected, so switching to this tab later
        // draws it without a new request.
        m_kScoreRaceRankList = kScoreRaceRankList;

        //如果上次选中的面板, 需要直接刷新, 否则不刷新 防止切换界面时刷2次
        if (m_iRankType == (int)RankType.Rank_Score)
        {
            Refresh((int)(RankType.Rank_Score));
            // Unlike the other two callbacks, this one also shows the self-rank button, and it
            // shows the panel through UtilsLib.InvokeDelay instead of at once.
            UtilsLib.InvokeDelay(() =>
                {
                    m_kRcScript.Get("Spine_Charator").SetActive(true);
                    m_kRcScript.Get("ViewContent").SetActive(true);
                    m_kButton_SelfRank.SetActive(true);
                }, (YieldInstruction)null);
        }
    }

    // 夺冠排行榜事件接受
    void onEventWinFirstRankCallback(RepeatedField<DB_ROLE_INFO> kScoreRaceRankList)
    {
        Debug.Log(string.Format("夺冠排行榜 {0}", kScoreRaceRankList.Count));
        m_kWinFirstRankList = kScoreRaceRankList;

        //如果上次选中的面板, 需要直接刷新, 否则不刷新 防止切换界面时刷2次
        if (m_iRankType == (int)RankType.Rank_WinFirst)
        {
            Refresh((int)(RankType.Rank_WinFirst));
            m_kRcScript.Get("Spine_Charator").SetActive(true);
            m_kRcScript.Get("ViewContent").SetActive(true);
        }
    }

    // 连胜排行榜事件接受
    void onEventWinningStreakRankCallback(RepeatedField<DB_ROLE_INFO> kScoreRaceRankList)
    {
        Debug.Log(string.Format("连胜排行榜 {0}", kScoreRaceRankList.Count));
        m_kWinningStreakRankList = kScoreRaceRankList;

        //如果上次选中的面板, 需要直接刷新, 否则不刷新 防止切换界面时刷2次
        if (m_iRankType == (int)RankType.Rank_WinningStreak)
        {
            Refresh((int)(RankType.Rank_WinningStreak));
            m_kRcScript.Get("Spine_Charator").SetActive(true);
            m_kRcScript.Get("ViewContent").SetActive(true);
        }
    }

    #region Toggle菜单响应

    private void onToggleValueChange_Menu(bool bRefresh, int itype)
    {
        // A toggle also fires when it is turned off; only the one turned on redraws.
        if (!bRefresh)
            return;

        Refresh(itype);
    }

    #endregion

    #region Toggle菜单刷新

    private void Refresh(int itype)
    {
        // The type is set first so that a callback arriving for this type while its request is
        // pending will redraw it.
        m_iRankType = itype;
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");

        RepeatedField<DB_ROLE_INFO> kPlayCharatorList;

        //清itemList
        foreach (var item in m_kUISubItemDic)
        {
            // Items are ended and dropped before the data check, so a tab with no data yet shows
            // no bound items until its callback calls Refresh again.
            item.Value.End();
        }
        m_kUISubItemDic.Clear();

        kPlayCharatorList = null;
        string m_sRankLabelText;
        string m_sRankingText;
        switch (m_iRankType)
        {
            case (int)(RankType.Rank_Score):
                {
                    m_sRankLabelText = "段位：";
                    kPlayCharatorList = m_kScoreRaceRankList;
                    // A null list means no reply has come yet. Only this list is requested and the
                    // method returns, and the callback redraws once data arrives because
                    // m_iRankType already names this tab.
                    if(kPlayCharatorList == null)
                    {
                         //如果数据没有，重新请求数据
                        AutoGen.Client2GameServer_ReqScoreRaceRank_Sender req = new AutoGen.Client2GameServer_ReqScoreRaceRank_Sender();
                        req.Send(NetHelper.GetGameServerSession());
                        return;
                    }
                    // The header shows the local player's own tier from the user asset, while each
                    // row computes its role's tier from that role's score.
                    Config_ScoreRaceRank_Object kRankInfo = Config_ScoreRaceRank.Instance.Get(UserManager.Instance.m_kUserAsset.ScoreRaceRank);
                    Sprite kSprite = UIManager.Instance.GetImageSprite(kRankInfo.kSmallIcon, "dynui_common");
                    m_kRcScript.Get("Image_RankIcon").GetComponent<Image>().sprite = kSprite;
                    m_sRankingText = kRankInfo.kSmallName;
                    break;
                }
            case (int)(RankType.Rank_WinFirst):
                {
                    m_sRankLabelText = "夺冠：";
                    kPlayCharatorList = m_kWinFirstRankList;
                    if(kPlayCharatorList == null)
                    {
                         //如果数据没有，重新请求数据
                        AutoGen.Client2GameServer_ReqWinFirstRank_Sender req = new AutoGen.Client2GameServer_ReqWinFirstRank_Sender();
                        req.Send(NetHelper.GetGameServerSession());
                        return;
                    }
                    m_sRankingText = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceWinFirstCount.ToString();
                    break;
                }
            case (int)(RankType.Rank_WinningStreak):
                {
                    m_sRankLabelText = "连胜：";
                    kPlayCharatorList = m_kWinningStreakRankList;
                    if(kPlayCharatorList == null)
                    {
                         //如果数据没有，重新请求数据
                        AutoGen.Client2GameServer_ReqWinningStreakRank_Sender req = new AutoGen.Client2GameServer_ReqWinningStreakRank_Sender();
                        req.Send(NetHelper.GetGameServerSession());
                        return;
                    }
                    m_sRankingText = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceWinStreakMaxCount.ToString();
                    break;
                }
            default:
                m_sRankLabelText = "";
                m_sRankingText = "";
                break;
        }

        // Only the default case reaches here with a null list.
        if (kPlayCharatorList == null)
            return;

        // Clearing the pending activations before InitData keeps rows queued for the previous list
        // from being bound against the new one.
        m_kActiveCacheDic.Clear();
        m_kVirtualList.InitData(kPlayCharatorList);

       // A non-empty dictionary here means OnActiveItem ran during InitData. One of those items is
       // selected so the preview shows a character; otherwise the preview is hidden.
       if(m_kUISubItemDic.Count !=0)
        {
            m_kSpine_Charator.gameObject.SetActive(true);
            m_kUISubItemDic.First().Value.onClickButtonRefreshSpine();
        }
        else
        {
             m_kSpine_Charator.gameObject.SetActive(false);
        }
        //查排名
        m_iMyRanking = InTheRankingList(kPlayCharatorList);
        //排名信息
        m_kRcScript.Get("Text_RankLabel").GetComponent<Text>().text = m_sRankLabelText;
        m_kRcScript.Get("Image_RankIcon").gameObject.SetActive(m_iRankType == (int)(RankType.Rank_Score));
        //我的排名
        m_kRcScript.Get("Text_SelfRank").GetComponent<Text>().text = "我的排名：" + (m_iMyRanking == -1 ? "未上榜" : m_iMyRanking.ToString());
        m_kRcScript.Get("Text_RankScore").GetComponent<Text>().text = m_sRankingText;
    }
    #endregion

    public override void Update(float dt)
    {
        base.Update(dt);
        // At most one pending activation is handled per frame, taken in the dictionary's
        // enumeration order and removed after binding.
        if(m_kActiveCacheDic.Count>0)
        {
            KeyValuePair<GameObject, int> pair = m_kActiveCacheDic.First();
            OnActiveItem(pair.Key, pair.Value);
            m_kActiveCacheDic.Remove(pair.Key);
        }
    }

    /// <summary> ///查找自己排名 没找到返回-1  </summary>
    int InTheRankingList(RepeatedField<DB_ROLE_INFO> list)
    {
        if (list == null)
            return -1;
        // A linear scan returns the first 1-based match; for example, the local role at index 4
        // gives 5. A null or empty list gives -1.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].RoleID == UserManager.Instance.RoleLogicID)
                return i + 1;
        }
        return -1;
    }

    public override void End()
    {
        // Removes the listeners added in Start so the panel stops reacting to rows, toggles and
        // rank events before base cleanup.
        m_kVirtualList.m_kActiveItem.RemoveAllListeners();
        m_kToggle_RankScoreList.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kToggle_ChampionList.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kToggle_WinningList.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        EventLib.RemoveListener<RepeatedField<DB_ROLE_INFO>>(UIMainRankList_Event.RltScoreRaceRank, onEventScoreRaceRankCallback);        //天梯排行榜
        EventLib.RemoveListener<RepeatedField<DB_ROLE_INFO>>(UIMainRankList_Event.RltWinningStreakRank, onEventWinningStreakRankCallback);//连胜排行榜
        EventLib.RemoveListener<RepeatedField<DB_ROLE_INFO>>(UIMainRankList_Event.RltWinFirstRank, onEventWinFirstRankCallback);    //夺冠排行榜

        base.End();
    }

    void onClickButtonReturn()
    {
        End();
    }

    #region UI管理器

    //item管理 每个item对应的数据不会变
    void OnActiveItem(GameObject go, int index)
    {
        go.SetActive(true);
        RepeatedField<DB_ROLE_INFO> kPlayCharatorList = null;
        // The list is chosen by the current tab, so index refers to the list that Refresh last
        // passed to InitData.
        switch (m_iRankType)
        {
            case (int)(RankType.Rank_Score):
                {
                    kPlayCharatorList = m_kScoreRaceRankList;
                    break;
                }
            case (int)(RankType.Rank_WinFirst):
                {
                    kPlayCharatorList = m_kWinFirstRankList;
                    break;
                }
            case (int)(RankType.Rank_WinningStreak):
                {
                    kPlayCharatorList = m_kWinningStreakRankList;
                    break;
                }
        }
        // With no data for this tab yet, the row object is activated but left unbound.
        if (kPlayCharatorList == null)
            return;

        // The index must fall within the list's bounds.
        DB_ROLE_INFO kPlayCharatorInfo = kPlayCharatorList[index];
        UISubRankList_Item kSubItem = null;
        // A new item is made only the first time a role ID is seen; a recycled row that shows the
        // same ID again reuses the item it already has, bound again to that row.
        if (!m_kUISubItemDic.TryGetValue(kPlayCharatorInfo.RoleID, out kSubItem))
        {
            //item不存在
            //新建UI item,并添加UI item进容器
            kSubItem = new UISubRankList_Item();
            kSubItem.Creator(go);
            kSubItem.Start(this);
            m_kUISubItemDic.Add(kPlayCharatorInfo.RoleID, kSubItem);
        }
        else if (kSubItem.GetObject() != go)
        {
            kSubItem.Creator(go);
            kSubItem.Start(this);
        }
        //根据当前菜单显示备选界面
        kSubItem.SetBaseInfo(kPlayCharatorInfo,index, m_iRankType);
    }

    #endregion

    #region UI触发的事件

    /// <summary>
    /// Row items call this method. It looks up the character's model in config, loads its skeleton
    /// asset and reinitializes the Spine graphic with that asset.
    /// </summary>
    public void ChangePlayerSpine(int iCharatorID)
    {
        Config_PlayerCharacter_Object kPCconfigData = Config_PlayerCharacter.Instance.Get(iCharatorID);

        m_kSpine_Charator.skeletonDataAsset = UIManager.Instance.GetSkeletonDataAsset(kPCconfigData.kModel,"spineassets");

        m_kSpine_Charator.Initialize(true);
        m_kSpine_Charator.initialSkinName = "default";
    }
    #endregion   
}
