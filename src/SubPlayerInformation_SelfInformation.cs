/*
 * Builds the player's own profile panel under a supplied root object and keeps it in step with the
 * user data held by UserManager. Start parents the UI and wires its buttons. It then loads the
 * current character's Spine skeleton and fetches four pooled mode cards and four indicator dots.
 * Last, it hooks the scroll view and the role-name event before a first RefreshAll. RefreshAll
 * reads the head icon, frame, level, experience and score-race ranks and writes them into named
 * child objects. It runs again when SetUIActive shows the panel or when the name changes. End
 * removes the button and name-change listeners and returns the pooled cards and dots before the
 * base teardown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using Common;
using Protocol;

/// <summary>
/// ModeInfoList and m_kScrollCircleList are filled together in Start, so the dot at index i stands
/// for the card at the same index.
/// </summary>
public class UISubPlayerInformation_SelfInformation : UISubBase
{
    #region
    //所有模式展示的Info列表
    List<GameObject> ModeInfoList = new List<GameObject>();
    //模式展示指示条
    List<GameObject> m_kScrollCircleList = new List<GameObject>();
    /// <summary>
    /// Its horizontal normalized position picks which indicator dot blinks, and RefreshAll resets
    /// it so the first card shows again.
    /// </summary>
    SubScrollRect m_kScroll;
    /// <summary>
    /// Built from the model of UserManager's current CharacterID each time Start runs; the profile
    /// refreshes do not touch it again.
    /// </summary>
    SkeletonGraphic m_kSpineCharator;
    #endregion
    //界面关闭的根节点
    GameObject root;
    /// <summary>
    /// p[0] must be the root GameObject; a missing argument or another type fails at the cast.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        root = (GameObject)p[0];

        //--UI指定父元素在根节点上
        m_kUIObject.transform.SetParent(root.transform, false);

        //--点击回调
        m_kRcScript.Get("Button_SetName").transform.GetComponent<Button>().onClick.AddListener(() => OnclickChangeNameOrFrame(0));
        m_kRcScript.Get("Button_CopyID").transform.GetComponent<Button>().onClick.AddListener(OnclickCopyPlayerID);
        m_kRcScript.Get("Button_RankMenu").transform.GetComponent<Button>().onClick.AddListener(OnclickButtonRankMenu);
        m_kRcScript.Get("Button_Help").transform.GetComponent<Button>().onClick.AddListener(OnclickButtonRankHelp);
        // The head picture opens the same UIChangeInformation window as the name button but passes
        // 1 instead of 0, so one window serves both edits.
        m_kRcScript.Get("Image_HeadPic").transform.GetComponent<Button>().onClick.AddListener(() => OnclickChangeNameOrFrame(1));

        //--角色动画
        Config_PlayerCharacter_Object kRolePlayerInfo = Config_PlayerCharacter.Instance.Get(UserManager.Instance.CharacterID);
        m_kSpineCharator = m_kRcScript.Get("Spine_Charator").GetComponent<SkeletonGraphic>();
        // The skeleton asset comes from the character config's kModel in the spineassets group,
        // and Initialize(true) rebuilds the graphic from that new asset.
        m_kSpineCharator.skeletonDataAsset = UIManager.Instance.GetSkeletonDataAsset(kRolePlayerInfo.kModel, "spineassets");
        m_kSpineCharator.Initialize(true);

        m_kSpineCharator.initialSkinName = "default";

        //--创建展示模式信息对象列表
        for (int i = 0; i < 4; i++)
        {
            // Items are fetched from the pool by prefab name and re-parented without keeping world
            // position; End is what hands them back, so each Start needs a matching End.
            var item = ObjectPool.Instance.Fetch("UISubPlayerInformation_Item_ModeInfo");
            item.transform.SetParent(m_kRcScript.Get("Content_ModeInfo").transform, false);
            ModeInfoList.Add(item);

            var circleitem = ObjectPool.Instance.Fetch("Image_BarIndex");
            circleitem.transform.SetParent(m_kRcScript.Get("ScrollCircleBar").transform, false);
            m_kScrollCircleList.Add(circleitem);
        }

        // Counted once after the four cards are added, and this value is what the scroll callback
        // below keeps using.
        int childcount = m_kRcScript.Get("Content_ModeInfo").transform.childCount;

        //--滑动区域变化回调
        m_kScroll = m_kRcScript.Get("ScrollRect_ModeInfo").GetComponent<SubScrollRect>();
        m_kScroll.onValueChanged.AddListener((Vector2 vector) =>
        {
            // The position is scaled by the child count and truncated; with four children, 0.6
            // gives 2 and lights the third dot, while exactly 1.0 gives 4, which RefshScrollCircle
            // ignores.
            int index = (int)(m_kScroll.horizontalNormalizedPosition * childcount);
            // Math.Abs turns a negative index, possible when overscroll pushes the position below
            // zero, into a positive one before the range check.
            RefshScrollCircle(Math.Abs(index));
        });

        //--角色名称修改监听
        EventLib.AddListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);

        //显示
        RefreshAll();
    }

    /// <summary>
    /// The new name passed in is not used; the whole panel is reread from UserManager instead.
    /// </summary>
    void onEventCallBack_ChangeRoleName(string obj)
    {
        RefreshAll();
    }
    public override void Update(float dt)
    {
        base.Update(dt);
    }
    public override void End()
    {

        //--移除点击
        m_kRcScript.Get("Button_SetName").transform.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_CopyID").transform.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_RankMenu").transform.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Image_HeadPic").transform.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Help").transform.GetComponent<Button>().onClick.RemoveAllListeners();
        //--移除监听
        EventLib.RemoveListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);


        //--回收模式展示对象
        foreach (var iTem in ModeInfoList)
        {
            ObjectPool.Instance.Recycle(iTem);
        }
        // Clearing after recycling keeps a later Start from appending to objects that already went
        // back to the pool.
        ModeInfoList.Clear();

        foreach (var iTem in m_kScrollCircleList)
        {
            ObjectPool.Instance.Recycle(iTem);
        }
        m_kScrollCircleList.Clear();

        base.End();
    }

    /// <summary>
    /// Data is refreshed before the object is shown, so the panel never appears with stale values;
    /// hiding does no refresh.
    /// </summary>
    public void SetUIActive(bool bActive)
    {
        if (bActive)
        {
            RefreshAll();
        }

        m_kUIObject.SetActive(bActive);
    }

    /// <summary>
    /// Does nothing while m_kRcScript is null. Otherwise it rewrites every field from UserManager
    /// and ends by resetting the scroll view to the first card.
    /// </summary>
    void RefreshAll()
    {
        if (m_kRcScript == null)
        {
            return;
        }

        //--基本信息
        ST_ROLE_DETAILED_DATA kSelfInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData;
        UserAsset kUserAsset = UserManager.Instance.m_kUserAsset;

        //--头像
        Sprite ImageHeadPicSprite = null;
        // When the head-icon config is missing, Image_HeadPic keeps whatever sprite it had, but
        // ImageHeadPicSprite stays null, so the character image below is cleared.
        var strHeadIconModelname = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(kSelfInfo.CharacterHeadIconID)?.kAssetName;
        if (strHeadIconModelname != null)
        {
            ImageHeadPicSprite = UIManager.Instance.GetImageSprite(strHeadIconModelname, "dynui_playerpic");
            m_kRcScript.Get("Image_HeadPic").transform.GetComponent<Image>().sprite = ImageHeadPicSprite;
        }

        //--头像框
        var strHeadFrameModelname = Config_PlayerCharacterAsset_Frame.Instance.Get(kSelfInfo.CharacterFrameID)?.kAssetName;
        // A missing frame config likewise leaves the previous frame sprite untouched.
        if (strHeadFrameModelname != null)
        {
            // The frame sprite uses its own variable, so the portrait image below keeps the head icon.
            Sprite ImageHeadFrameSprite = UIManager.Instance.GetImageSprite(strHeadFrameModelname, "dynui_playerpic");
            m_kRcScript.Get("Image_HeadFrame").transform.GetComponent<Image>().sprite = ImageHeadFrameSprite;
        }

        //--立绘
        m_kRcScript.Get("Image_Charator").transform.GetComponent<Image>().sprite = ImageHeadPicSprite;

        //--名称
        m_kRcScript.Get("Text_PlayerName").transform.GetComponent<Text>().text = UserManager.Instance.m_kUserAsset.m_kRoleName;

        //--ID
        m_kRcScript.Get("Text_PlayerID").transform.GetComponent<Text>().text = "ID:" + UserManager.Instance.m_kUserAsset.m_iRoleID;

        //--等级和经验
        m_kRcScript.Get("Text_Level").transform.GetComponent<Text>().text = string.Format("等级: <color=#FFFFFF>{0}</color>", kSelfInfo.Level);
        // The config for the current level gives the experience cap. The text shows Exp over that
        // cap, and the fill is their ratio: 30 of 120 gives 0.25.
        Config_PlayerCharacterLevel_Object kLevelExp = Config_PlayerCharacterLevel.Instance.Get(kSelfInfo.Level);
        m_kRcScript.Get("Text_LevelExp").transform.GetComponent<Text>().text = string.Format("{0}/{1}", kSelfInfo.Exp, kLevelExp.iMaxExp);
        m_kRcScript.Get("Image_LevelExpFG").transform.GetComponent<Image>().fillAmount = ((float)kSelfInfo.Exp / (float)kLevelExp.iMaxExp);

        //--团队和头衔名称
        m_kRcScript.Get("Text_UnionName").transform.GetComponent<Text>().text = "无";
        m_kRcScript.Get("Text_CharatorTitle").transform.GetComponent<Text>().text = "无";

        //--记分赛段位和段位分数
        int iNowRank = UserManager.Instance.m_kUserAsset.ScoreRaceRank;
        int RankCount = Config_ScoreRaceRank.Instance.m_kAllObject.Count;
        int iRankScore = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore;
        // At the top rank there is no next entry, so the bar ends at the player's own score, one
        // above the rank's base at least.
        // Progress inside the stage is computed relative to the current rank's base score. For
        // example, a base of 100, next 200 and score 150 gives 50/100 and a bar width of 60 out of
        // 120.
        var kRankConfig = Config_ScoreRaceRank.Instance.Get(iNowRank);
        // At the top rank with a base of 100, a score of 130 gives 30/30 and a full bar, while a
        // score of exactly 100 gives 0/1 and an empty bar.
        int iNextRankScore = Config_ScoreRaceRank.Instance.Get(iNowRank + 1)?.iScore ?? Math.Max(iRankScore, kRankConfig.iScore + 1);
        var sprite = UIManager.Instance.GetImageSprite(kRankConfig.kLargeIcon, "dynui_common");
        m_kRcScript.Get("Image_NowRank").GetComponent<Image>().sprite = sprite;
        m_kRcScript.Get("Text_NowRank").GetComponent<Text>().text = $"{kRankConfig.kLargeName}";
        m_kRcScript.Get("Text_NowRankStageExp").GetComponent<Text>().text = $"{kRankConfig.kSmallName}   <color=#FFFFFF>{iRankScore - kRankConfig.iScore}/{iNextRankScore - kRankConfig.iScore}</color>";
        m_kRcScript.Get("Image_NowRankStageFG").GetComponent<RectTransform>().sizeDelta = new Vector2((float)(iRankScore - kRankConfig.iScore) / (iNextRankScore - kRankConfig.iScore) * 120, 7.5f);
        sprite = UIManager.Instance.GetImageSprite(kRankConfig.kSmallIcon, "dynui_common");
        // The stage icon is hidden when no sprite is found for kSmallIcon, and shown otherwise.
        m_kRcScript.Get("Image_NowRankStagePic").SetActive(!(sprite == null));
        m_kRcScript.Get("Image_NowRankStagePic").GetComponent<Image>().sprite = sprite;


        //--段位
        int iMaxRank = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceMaxRankScore;
        // The best rank is worked out from the career maximum score through
        // ScoreRaceHelper.CalScoreRaceRank, not from a stored rank id.
        kRankConfig = Config_ScoreRaceRank.Instance.Get(ScoreRaceHelper.CalScoreRaceRank(iMaxRank));
        sprite = UIManager.Instance.GetImageSprite(kRankConfig.kLargeIcon, "dynui_common");
        m_kRcScript.Get("Image_TopRankPic").GetComponent<Image>().sprite = sprite;
        m_kRcScript.Get("Text_TopRankName").GetComponent<Text>().text = kRankConfig.kLargeName;
        m_kRcScript.Get("Text_TopRankstage").GetComponent<Text>().text = kRankConfig.kSmallName;
        sprite = UIManager.Instance.GetImageSprite(kRankConfig.kSmallIcon, "dynui_common");
        m_kRcScript.Get("Image_TopRankStagePic").GetComponent<Image>().sprite = sprite;

        //--对战天数
        m_kRcScript.Get("Text_Days").GetComponent<Text>().text = "108天";

        //--总对战场数
        m_kRcScript.Get("Text_AllFightCount").GetComponent<Text>().text = "108局";

        //--各模式数据
        int i = 0;
        // i counts from 1, so the four cards are titled 1111, 2222, 3333 and 4444, and their four
        // stat texts are set empty.
        foreach (var item in ModeInfoList)
        {
            i++;
            //--模式标题
            ReferenceCollector kCollector = item.transform.GetComponent<ReferenceCollector>();
            kCollector.Get("Text_ModeName").GetComponent<Text>().text = $"{i * 1111}";

            //--模式对战场数
            kCollector.Get("Text_ModeFightcount").GetComponent<Text>().text = "";

            //--胜率
            kCollector.Get("Text_WinningRate").GetComponent<Text>().text = "";


            //--平均排名
            kCollector.Get("Text_AverageRank").GetComponent<Text>().text = "";

            //--前三率
            kCollector.Get("Text_TopThreeRate").GetComponent<Text>().text = "";
        }

        // After each refresh, the view and the dots both point at the first card.
        m_kScroll.ResetTargetPos();
        RefshScrollCircle(0);
    }

    /// <summary>
    ///刷新指示条闪烁
    /// </summary>
    void RefshScrollCircle(int nowItem)
    {
        // Indexes at or past the dot count, or below zero, are ignored and the current dot stays
        // lit.
        if (nowItem >= m_kScrollCircleList.Count || nowItem < 0) return;

        for (int i = 0; i < m_kScrollCircleList.Count; i++)
        {
            // "Image_Blink"是当前item，被激活
            m_kScrollCircleList[i].transform.GetChild(0).gameObject.SetActive(i == nowItem);
        }
    }

    void OnclickButtonRankHelp()
    {
        // Opens the rank explanation window defined below; that window closes itself from its
        // Return button.
        UIManager.Instance.CreateUI<UISub_RankExplain>(UI_LAYOUT.Normal);
    }
    /// <summary>
    ///段位排行榜
    /// </summary>
    void OnclickButtonRankMenu()
    {
        // The rank board only shows a tip message over this panel and opens no list.
        UIManager.Instance.CreateUI<UISubTips_Log>(UI_LAYOUT.Tip, m_kUIObject, "功能暂未开放");
    }
    void OnclickChangeNameOrFrame(int iPlanelNum)
    {
        UIManager.Instance.CreateUI<UIChangeInformation>(UI_LAYOUT.Normal, iPlanelNum);
    }

    /// <summary>
    /// 复制到剪贴板
    /// </summary>
    void OnclickCopyPlayerID()
    {
        // The role id is written to the system clipboard as plain digits, without the ID: prefix
        // the label shows, and a tip confirms the copy.
        GUIUtility.systemCopyBuffer = UserManager.Instance.m_kUserAsset.m_iRoleID.ToString();
        UIManager.Instance.CreateUI<UISubTips_Log>(UI_LAYOUT.Tip, m_kUIObject, "已复制到剪贴板");
    }

}


/// <summary>
/// Help window opened from the profile's help button. Its Return button calls End, which removes
/// that listener before the base teardown.
/// </summary>
public class UISub_RankExplain : UIBase
{
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kRcScript.Get("Button_Return").GetComponent<Button>().onClick.AddListener(onClickButtonReturn);
    }

    void onClickButtonReturn()
    {
        End();
    }
    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kRcScript.Get("Button_Return").GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        base.End();
    }
}
