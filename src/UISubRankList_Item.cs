/*
 * Binds one leaderboard row. Start caches the row's widgets and its parent panel, SetBaseInfo
 * fills the widgets from a role record for the given rank type, and a click selects the row and
 * asks the panel to show that role's character. The selected rank and the highlighted image are
 * static, so every row shares them and they survive tab changes and reopenings. This lets a
 * recycled row restore its highlight from its rank index alone. Start must run before SetBaseInfo,
 * which UIMainRankList.OnActiveItem ensures.
 */
using System;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UISubRankList_Item : UISubBase
{
    private UIMainRankList m_kuiMainRankList;
    private Button m_kButton_Item;
    private Text m_kText_RankScore;
    private Image m_kImage_RankIcon;
    private Image m_kImage_HeadIcon;
    private Image m_kImage_Frame;
    private Text m_kText_PlayerName;
    private Text m_kText_Ranking;
    private Text m_kText_RankLabel;
    private GameObject m_kSelfImage_Select;
    /// <summary>
    /// Static: the one highlight object currently shown across all rows, turned off when another
    /// row is selected.
    /// </summary>
    private static GameObject m_kCurrentImage_Select;
    /// <summary>
    /// Static 0-based index of the selected row. At its default of 0, the first row shows as
    /// selected before any click.
    /// </summary>
    private static int iSelectRank;

    private DB_ROLE_INFO m_kRoleBasInfo;
    private int m_iRank;
    public override void Start(params object[] p)
    {
        base.Start(p);

        // p[0] must be the owning UIMainRankList, or the cast throws.
        m_kuiMainRankList = (UIMainRankList)p[0];
        m_kButton_Item = m_kRcScript.Get("Button_Item").GetComponent<Button>();

        m_kText_RankScore = m_kRcScript.Get("Text_RankScore").GetComponent<Text>();
        m_kImage_RankIcon = m_kRcScript.Get("Image_RankIcon").GetComponent<Image>();
        m_kImage_HeadIcon = m_kRcScript.Get("Image_HeadIcon").GetComponent<Image>();
        m_kImage_Frame = m_kRcScript.Get("Image_Frame").GetComponent<Image>();
        m_kText_PlayerName = m_kRcScript.Get("Text_PlayerName").GetComponent<Text>();
        m_kText_Ranking = m_kRcScript.Get("Text_Ranking").GetComponent<Text>();
        m_kText_RankLabel = m_kRcScript.Get("Text_RankLabel").GetComponent<Text>();
        m_kSelfImage_Select = m_kRcScript.Get("Image_Select");
    }

    public override void End()
    {
        // Only the click listeners are removed; the widget references stay in place.
        m_kButton_Item.onClick.RemoveAllListeners();
    }

    #region 用服务器发来的数据，设置UI

    public void SetBaseInfo(DB_ROLE_INFO kRecordInfo, int iRank,int iRankType)
    {
        // The listener is bound again on each call, and removing the old one first keeps repeated
        // binds from stacking handlers.
        AddComponentLinsteners();
        m_iRank = iRank;
        m_kRoleBasInfo = kRecordInfo;
        String sCount="";
        //UI显示信息的匹配
        m_kText_PlayerName.text = m_kRoleBasInfo.RoleName;
        m_kText_Ranking.text = (iRank + 1).ToString();

        String sRankLabelText;
        switch(iRankType)
            {
                case (int)(RankType.Rank_Score):
                sRankLabelText="段位：";
                // The tier is derived from the role's score rather than read from a stored tier.
                Config_ScoreRaceRank_Object kRankInfo = Config_ScoreRaceRank.Instance.Get(ScoreRaceHelper.CalScoreRaceRank(m_kRoleBasInfo.DetailedData.ScoreRaceRankScore));
                m_kImage_RankIcon.sprite = UIManager.Instance.GetImageSprite(kRankInfo.kSmallIcon, "dynui_common");
                sCount = kRankInfo.kSmallName;
                break;
                case (int)(RankType.Rank_WinFirst):
                sRankLabelText="夺冠：";
                sCount=m_kRoleBasInfo.DetailedData.CareerInfo.ScoreRaceWinFirstCount.ToString();
                break;
                case (int)(RankType.Rank_WinningStreak):
                sRankLabelText="连胜：";
                sCount=m_kRoleBasInfo.DetailedData.CareerInfo.ScoreRaceWinStreakMaxCount.ToString();
                break;
                // For an unknown type, sCount keeps its empty default.
                default:
                sRankLabelText="";
                break;
            }
        m_kText_RankLabel.text = sRankLabelText;

        m_kImage_RankIcon.gameObject.SetActive(iRankType == (int)(RankType.Rank_Score));
        m_kText_RankScore.text = sCount;
        Config_PlayerCharacterAsset_HeadIcon_Object kBodyPicconfigData = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_kRoleBasInfo.DetailedData.CharacterHeadIconID);
        Sprite kSpriteP = UIManager.Instance.GetImageSprite(kBodyPicconfigData.kAssetName, "dynui_playerpic");
        m_kImage_HeadIcon.sprite = kSpriteP;

        Config_PlayerCharacterAsset_Frame_Object kFrameconfigData = Config_PlayerCharacterAsset_Frame.Instance.Get(m_kRoleBasInfo.DetailedData.CharacterFrameID);
        kSpriteP = UIManager.Instance.GetImageSprite(kFrameconfigData.kAssetName, "dynui_playerpic");
        m_kImage_Frame.sprite = kSpriteP;

        // Compares the rank index, not the role, so any recycled row showing the selected index is
        // highlighted.
        m_kSelfImage_Select.SetActive(m_iRank == iSelectRank);
    }
    #endregion

    #region 添加监听事件

    private void AddComponentLinsteners()
    {
        m_kButton_Item.onClick.RemoveAllListeners();
        m_kButton_Item.onClick.AddListener(onClickButtonRefreshSpine);
    }

    #endregion

    #region UI触发的事件

    public void onClickButtonRefreshSpine()
    {
        // The old highlight is turned off before this row's highlight is turned on, which keeps
        // one highlight across all rows.
        iSelectRank = m_iRank;
        if (m_kCurrentImage_Select != null)
        {
            m_kCurrentImage_Select.SetActive(false);
        }
        m_kCurrentImage_Select = m_kSelfImage_Select;
        m_kCurrentImage_Select.SetActive(true);
        m_kuiMainRankList.ChangePlayerSpine(m_kRoleBasInfo.DetailedData.CharacterID);
    }
    #endregion


}
