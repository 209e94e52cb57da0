/*
 * Fills one row of a fight history list from a PlayerFightHistoryInfo: a rank badge derived from
 * the score, the score change for the match, line-up skill icons with stars, the active sect and
 * way bonuses, the total skill cost and the win/loss figures. The constructor supplies the battle
 * id, and Start supplies the parent panel and the record. Start sets the header and then calls the
 * four Display methods in turn, and all of them read the copied skill record.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubPlayerFightHistory_Item_Right : UISubBase
{
    private GameObject m_kPanel_InfoContent;
    private PlayerFightHistoryInfo m_kPlayerRecordInfo;
    private int m_iBattleId;

    /// <summary>
    /// Start replaces this with the record's own skill data, and the Display methods read only this
    /// field.
    /// </summary>
    private RoleSkillRecordInfo m_kRoleSkillRecordInfo = new RoleSkillRecordInfo();

    public UISubPlayerFightHistory_Item_Right(int iBattleId)
    {
        this.m_iBattleId = iBattleId;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        // Start expects p[0] to be the parent GameObject and p[1] the PlayerFightHistoryInfo;
        // other types make these casts throw.
        this.m_kPanel_InfoContent = (GameObject)p[0];
        this.m_kPlayerRecordInfo = (PlayerFightHistoryInfo)p[1];

        this.m_kUIObject.transform.SetParent(this.m_kPanel_InfoContent.transform, false);

        this.m_kRoleSkillRecordInfo = m_kPlayerRecordInfo.m_kRoleSkillRecordInfo;

        int iRank = ScoreRaceHelper.CalScoreRaceRank(this.m_kPlayerRecordInfo.m_iRoleRankScore);
        Config_ScoreRaceRank_Object kConfigScoreRaceRankObj = Config_ScoreRaceRank.Instance.Get(iRank);

        Config_BattleFields_Object kBattleFieldsObj = Config_BattleFields.Instance.Get(m_iBattleId);
        // A missing battlefield config logs an error and returns before anything is written to the
        // row. The rank, score, skills, bonuses, cost and win/loss all stay as they are in the
        // prefab.
        if (kBattleFieldsObj == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_BattleFields_Object{m_iBattleId}");
            return;
        }

        // m_iRank is one-based, so rank 1 reads kRankRewardList[0] and rank 3 reads [2]. The value
        // read here is then used as the key into Config_FightReward.
        int rankScore = kBattleFieldsObj.kRankRewardList[m_kPlayerRecordInfo.m_iRank - 1];
        Config_FightReward_Object kConfigFightRewardObj = Config_FightReward.Instance.Get(rankScore);


        var rankIcon = UIManager.Instance.GetImageSprite(kConfigScoreRaceRankObj.kSmallIcon, "dynui_common");
        this.m_kRcScript.Get("Image_Rank").GetComponent<Image>().sprite = rankIcon;
        this.m_kRcScript.Get("Text_Rank").GetComponent<Text>().text = kConfigScoreRaceRankObj.kSmallName;
        Text text_Score = this.m_kRcScript.Get("Text_Score").GetComponent<Text>();
        // The custom format shows a sign either way: 25 gives "+25", -10 gives "-10" and 0 gives
        // "0". Zero is treated as non-negative, so it gets green below.
        string str = kConfigFightRewardObj.iRankScore.ToString("+#;-#;0"); //显示包含正负
        Color color = kConfigFightRewardObj.iRankScore < 0 ? Color.red : Color.green;

        // A record with HP left and a rank other than 1 shows "?" in white instead of the score.
        // Rank 1, or HP of 0 or less, keeps the signed value.
        if (this.m_kPlayerRecordInfo.m_iCurrentHP > 0)
        {
            if (this.m_kPlayerRecordInfo.m_iRank != 1)
            {
                str = "?";
                color = Color.white;
            }
        }

        text_Score.text = str;
        text_Score.color = color;


        this.DisplayLineUpSkill();
        this.DisplayFate();
        this.DisplayCost();
        this.DisplayWinLose();
    }

    // 显示上阵技能
    private void DisplayLineUpSkill()
    {
        GameObject panel_SkillRoot = this.m_kRcScript.Get("Panel_SkillRoot");
        Transform panel_SkillNullRoot = this.m_kRcScript.Get("Panel_SkillNullRoot").transform;

        UIManager.ClearChildren(panel_SkillRoot);

        this.m_kRoleSkillRecordInfo.SkillItemSort();
        int count = 0;
        foreach (SkillRecordInfo kSkillInfo in this.m_kRoleSkillRecordInfo.m_kLineUpSkillItemList)
        {
            // Slot backgrounds are matched to skills by position, and each placed skill hides the
            // placeholder at the same index. Panel_SkillNullRoot therefore needs at least as many
            // children as there are line-up skills.
            GameObject bg = panel_SkillNullRoot.GetChild(count++).gameObject;
            bg.GetComponent<Image>().enabled = false;

            GameObject item = ObjectPool.Instance.Fetch("UISubFightPlayerInfo_Item_SkillIcon", "uiprefab");
            item.transform.SetParent(panel_SkillRoot.transform, false);

            ReferenceCollector kReferenceCollector = item.GetComponent<ReferenceCollector>();
            kReferenceCollector.Get("Image_SkillIcon").GetComponent<Image>().sprite =
                UIManager.Instance.GetImageSprite(kSkillInfo.SkillSmallModel + "_Level" + kSkillInfo.StartLevel, "dynui_utility");

            kReferenceCollector.Get("Text_Level").GetComponent<Text>().text =
                string.Format("Lv{0}", kSkillInfo.SkillLevel);

            Color color = UILib.GetSkillStarColorByQuality(kSkillInfo.m_kSkillObject.iQuality);
            Transform star = kReferenceCollector.Get("Panel_Star").transform;
            // Child 0 shows only at stage 0, and children from 1 upward show while their index is
            // at most the stage. For example, stage 2 with four children shows children 1 and 2
            // and hides 0 and 3.
            star.GetChild(0).gameObject.SetActive(kSkillInfo.SkillStage == 0);
            star.GetChild(0).GetComponent<Image>().color = color;

            for (int i = 1; i < star.childCount; i++)
            {
                star.GetChild(i).gameObject.SetActive(i <= kSkillInfo.SkillStage);
                star.GetChild(i).GetComponent<Image>().color = color;
            }
            
        }
        // Slots past the last skill get their placeholder back; for example, two skills in five
        // slots re-enable slots 2 to 4.
        while(count < panel_SkillNullRoot.childCount)
        {
            GameObject bg = panel_SkillNullRoot.GetChild(count++).gameObject;
            bg.GetComponent<Image>().enabled = true;
        }
    }

    // 显示羁绊
    private void DisplayFate()
    {
        GameObject panel_JiBan = this.m_kRcScript.Get("Panel_JiBan");

        UIManager.ClearChildren(panel_JiBan);

        foreach (var fate in this.m_kRoleSkillRecordInfo.m_kSectFateTakeEffectDict)
        {
            List<int> kRequired = Config_Sects.Instance.Get(fate.Key).kRequired;
            // Only the first threshold in kRequired is checked. With kRequired [2, 4], one entry
            // hides the bonus, and two or more show it with the entry count.
            if (fate.Value.Count >= kRequired[0])
            {
                UISubBuffStats kUISubBuffStats = new UISubBuffStats(true, new Vector2(50, 50));
                kUISubBuffStats.Creator("UISubBuffStats");
                kUISubBuffStats.Start(panel_JiBan, fate.Key, fate.Value.Count);
            }
        }

        foreach (var fate in this.m_kRoleSkillRecordInfo.m_kWayFateTakeEffectDict)
        {
            List<int> kRequired = Config_Ways.Instance.Get(fate.Key).kRequired;
            if (fate.Value.Count >= kRequired[0])
            {
                UISubBuffStats kUISubBuffStats = new UISubBuffStats(false, new Vector2(50, 50));
                kUISubBuffStats.Creator("UISubBuffStats");
                kUISubBuffStats.Start(panel_JiBan, fate.Key, fate.Value.Count);
            }

        }
    }

    // 显示费用
    private void DisplayCost()
    {
        int iCost = 0;
        foreach (SkillRecordInfo kSkillInfo in this.m_kRoleSkillRecordInfo.m_kLineUpSkillItemList)
        {
            iCost += kSkillInfo.SkillPrice;
        }

        this.m_kRcScript.Get("Text_Cost").GetComponent<Text>().text =iCost.ToString();
    }

    // 显示胜负
    private void DisplayWinLose()
    {
        GameObject text_WinStreak = this.m_kRcScript.Get("Text_WinStreak");
        text_WinStreak.SetActive(false);
        if (m_kPlayerRecordInfo.m_iWinningStreak >= 3)
        {
            text_WinStreak.GetComponent<Text>().text = string.Format("{0}连胜", m_kPlayerRecordInfo.m_iWinningStreak);
            text_WinStreak.SetActive(true);
        }

        // This is checked after the win streak, so if both streaks are 3 or more, the losing
        // streak text replaces the winning one.
        if (m_kPlayerRecordInfo.m_iLosingStreak >= 3)
        {
            text_WinStreak.GetComponent<Text>().text = string.Format("{0}连败", m_kPlayerRecordInfo.m_iLosingStreak);
            text_WinStreak.SetActive(true);
        }

        // The label is written as wins-losses; for example, 5 rounds won and 2 lost show "5-2".
        this.m_kRcScript.Get("Text_WinLose").GetComponent<Text>().text = m_kPlayerRecordInfo.m_iWinRound + "-" + m_kPlayerRecordInfo.m_iLoseRound;
    }


    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        UIManager.ClearChildren(m_kRcScript.Get("Panel_SkillRoot"));
        UIManager.ClearChildren(m_kRcScript.Get("Panel_JiBan"));
        base.End();
    }
}
