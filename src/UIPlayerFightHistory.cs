/*
 * Shows the detailed result of one battle as a title item and an info item for each player. Start
 * takes an ST_FIGHT_RECORD_DETAILED_DATA from p[0] and copies its role list and battle ID.
 * RefreshAll sorts that copy by rank before both panels are filled. PlayerFightHistoryInfo turns
 * either a stored record or a FightRoleItem into one shape that the item views read.
 */
using AutoGen;
using Common;
using Protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerFightHistoryInfo
{
    public long m_iLogicID;
    public string m_kName = null;
    public int m_iFrameID;
    public int m_iHeadIconID;
    public int m_iRoleExp;
    public int m_iRoleLevel;
    public int m_iRank;
    public int m_iRoleRankScore;
    public int m_iCoin;
    public int m_iCurrentHP;
    public int m_iWinningStreak;
    public int m_iLosingStreak;
    public int m_iWinRound;
    public int m_iLoseRound;
    public RoleSkillRecordInfo m_kRoleSkillRecordInfo = new RoleSkillRecordInfo();
    /// <summary>
    /// This constructor leaves m_iCurrentHP at 0, so a title item built from a record always shows
    /// the numeric rank.
    /// </summary>
    public PlayerFightHistoryInfo(ST_ROLE_DETAILED_RECORD_ITEM kRecordRoleItem)
    {
        m_iLogicID = kRecordRoleItem.RoleLogicID;
        m_iFrameID = kRecordRoleItem.CharacterFrameID;
        m_iHeadIconID = kRecordRoleItem.CharacterHeadIconID;
        m_iRoleExp = kRecordRoleItem.Exp;
        m_iRoleLevel = kRecordRoleItem.Level;
        m_iRank = kRecordRoleItem.Rank;
        m_iRoleRankScore = kRecordRoleItem.RoleRankScore;
        m_kName = kRecordRoleItem.Name;
        m_iCoin = kRecordRoleItem.Coin;
        m_iWinningStreak = kRecordRoleItem.WinningStreak;
        m_iLosingStreak = kRecordRoleItem.LosingStreak;
        m_iWinRound = kRecordRoleItem.WinRound;
        m_iLoseRound = kRecordRoleItem.LoseRound;
        // Skills are loaded and then sorted by RoleSkillRecordInfo, so item views receive them
        // already ordered.
        m_kRoleSkillRecordInfo.Init(kRecordRoleItem.SkillRecordList);
        m_kRoleSkillRecordInfo.SkillItemSort();
    }

    public PlayerFightHistoryInfo(FightRoleItem kFightRoleItem)
    {
        m_iLogicID = kFightRoleItem.m_iLogicID;
        m_iFrameID = kFightRoleItem.m_iCharFrameID;
        m_iHeadIconID = kFightRoleItem.m_iCharHeadIconID;
        m_iRoleExp = kFightRoleItem.m_kRoleExp;
        m_iRoleLevel = kFightRoleItem.m_kRoleLevel;
        m_iRank = kFightRoleItem.m_iRank;
        m_iRoleRankScore = kFightRoleItem.m_iRoleRankScore;
        m_kName = kFightRoleItem.m_kRoleName;
        m_iCoin = kFightRoleItem.m_iCoin;
        m_iWinningStreak = kFightRoleItem.m_iWinningStreak;
        m_iLosingStreak = kFightRoleItem.m_iLosingStreak;
        m_iWinRound = kFightRoleItem.m_iWinRound;
        m_iLoseRound = kFightRoleItem.m_iLoseRound;
        m_iCurrentHP = kFightRoleItem.m_iCurrentHP;
        m_kRoleSkillRecordInfo.Init(kFightRoleItem.LineUpRoleSkillItemList);
        m_kRoleSkillRecordInfo.SkillItemSort();
    }
}

public class UIPlayerFightHistory : UIBase
{
    private GameObject m_kButtonClose;
    private GameObject m_kPanel_InfoContent;
    private GameObject m_kPanel_PlayerTitle;

    private ST_FIGHT_RECORD_DETAILED_DATA m_kFightDetailRecord;
    private List<ST_ROLE_DETAILED_RECORD_ITEM> m_kRoleItemList;
    private int m_iBattleId;
    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kFightDetailRecord = (ST_FIGHT_RECORD_DETAILED_DATA)p[0];
        // Moves the window toward the end of its parent's children so it draws over the earlier
        // siblings.
        m_kUIObject.transform.SetSiblingIndex(100);

        // This is a copy, so the rank sort below leaves the record's own RoleRecordList order
        // untouched.
        m_kRoleItemList = new List<ST_ROLE_DETAILED_RECORD_ITEM>(m_kFightDetailRecord.RoleRecordList);
        m_iBattleId = m_kFightDetailRecord.BattleId;

        m_kButtonClose = m_kRcScript.Get("Button_Close");
        m_kButtonClose.GetComponent<Button>().onClick.AddListener(onClickButtonClose);

        m_kPanel_InfoContent = m_kRcScript.Get("Panel_InfoContent");
        m_kPanel_PlayerTitle = m_kRcScript.Get("Panel_PlayerTitle");

        // Starts the detail scroll view at its left edge.
        m_kRcScript.Get("Panel_PlayerDetail").GetComponent<ScrollRect>().horizontalNormalizedPosition = 0;

        RefreshAll();
    }

    private void RefreshAll()
    {
        // Sorts ascending by Rank so rank 1 comes first. Both panels then walk the same sorted
        // list, so their rows stay in step.
        m_kRoleItemList.Sort((left, right) =>
        {
            return left.Rank.CompareTo(right.Rank);
        });
        DisplayPlayerTitle();
        DisplayInfoContent();
    }

    private void onClickButtonClose()
    {
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick");
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kButtonClose.GetComponent<Button>().onClick.RemoveListener(onClickButtonClose);
        base.End();
    }

    private void DisplayPlayerTitle()
    {
        // Existing rows are cleared through UIManager.ClearChildren before the list is rebuilt.
        UIManager.ClearChildren(m_kPanel_PlayerTitle, 1);
        foreach (var it in m_kRoleItemList)
        {
            // The mirror role entry is skipped in both panels, which keeps their row counts equal.
            if (it.RoleLogicID == FightConfig.MIRROR_ROLE_ID)
            {
                continue;
            }
            UISubPlayerFightHistory_Item_Left PlayerInfo = new UISubPlayerFightHistory_Item_Left();
            PlayerInfo.Creator("UISubPlayerFightHistory_Item_Left");
            PlayerInfo.Start(m_kPanel_PlayerTitle, new PlayerFightHistoryInfo(it));
        }
    }

    private void DisplayInfoContent()
    {
        UIManager.ClearChildren(m_kPanel_InfoContent, 1);
        foreach (var it in m_kRoleItemList)
        {
            if (it.RoleLogicID == FightConfig.MIRROR_ROLE_ID)
            {
                continue;
            }
            // The right item also receives the battle ID; the left one does not.
            UISubPlayerFightHistory_Item_Right Player = new UISubPlayerFightHistory_Item_Right(m_iBattleId);
            Player.Creator("UISubPlayerFightHistory_Item_Right");
            Player.Start(m_kPanel_InfoContent, new PlayerFightHistoryInfo(it));
        }
    }
}
