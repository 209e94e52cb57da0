/*
 * Applies a score-race result. It validates the reward config, appends a fight record with the
 * lineup's skills, and updates the Elo and rank scores. It then recomputes the rank, broadcasts
 * the change, and grants experience and asset item pairs. CalScoreRaceRank maps a rank score to a
 * rank config ID by scanning thresholds.
 */
using System;
using System.Linq;
using Common;
using Protocol;

public static class ScoreRaceHelper
{
    public static bool ExcuteExitScoreRace(UserAsset kUserAsset, FightInstance kFightInstance, FightRoleItem kRoleItem, int iRewardConfigID)
    {
        Config_FightReward_Object kRewardConfig = Config_FightReward.Instance.Get(iRewardConfigID);
        if (kRewardConfig == null)
        {
            LoggerLib.Error($"配置缺失 Config_FightReward{iRewardConfigID}");
            return false;
        }

        // Both config checks run before any change, so a failure leaves the user asset untouched.
        if (kRewardConfig.kAssetReward != null && kRewardConfig.kAssetReward.Count % 2 != 0)
        {
            LoggerLib.Error($"配置错误 Config_FightReward kAssetReward{iRewardConfigID}");
            return false;
        }

        //处理战报
        //战斗信息
        ST_ROLE_FIGHT_RECORD_ITEM kFightRecord = new ST_ROLE_FIGHT_RECORD_ITEM();
        kFightRecord.FightLogicID = kFightInstance.m_iFightLogicID;
        kFightRecord.FightConfigID = kFightInstance.m_iBattleID;
        kFightRecord.Rank = kRoleItem.m_iRank;
        kFightRecord.TickTime = TimerManager.Instance.Tick;

        //技能信息
        foreach (FightRoleSkillItem item in kRoleItem.LineUpRoleSkillItemList)
        {
            //生成战斗信息
            ST_SKILL_RECORD_ITEM kFightSkillRecord = new ST_SKILL_RECORD_ITEM();
            kFightSkillRecord.ConfigID = item.m_iConfigID;
            kFightSkillRecord.StarLevel = item.m_iStarLevel;
            ST_ROLE_SKILL_ITEM kTempSkillItem;
            // Skills missing from the dictionary keep the default Level and Stage.
            if (kRoleItem.m_kMaxPropSkillItemDict.TryGetValue(kFightSkillRecord.ConfigID, out kTempSkillItem))
            {
                kFightSkillRecord.Level = kTempSkillItem.Level;
                kFightSkillRecord.Stage = kTempSkillItem.Stage;
            }
            kFightRecord.SkillRecordList.Add(kFightSkillRecord);
        }

        //保存战斗信息
        kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList.Add(kFightRecord);

        //增加积分
        double R = (double)(kFightInstance.m_iEloScore - kUserAsset.m_kRoleDetailedData.ScoreRaceEloScroe) / 400;
        // Elo expected score 1/(1+10^((opponent-own)/400)): equal ratings give 0.5, so an
        // iEloScore of 32 adds 16; an opponent 400 higher gives 1/11, which adds 29 after
        // truncation.
        R = 1 + Math.Pow(10, R);
        R = 1 / R;
        int EloScore = (int)((kRewardConfig.iEloScore) * (1 - R));
        // Neither score can drop below 0.
        kUserAsset.m_kRoleDetailedData.ScoreRaceEloScroe = Math.Max(EloScore + kUserAsset.m_kRoleDetailedData.ScoreRaceEloScroe, 0);
        kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore = Math.Max(kRewardConfig.iRankScore + kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore, 0);

        //计算积分榜排名
        int newRank = CalScoreRaceRank(kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore);
        //发送改变消息
        EventLib.Broadcast(UserAsset_Event.ScoreRaceRankChange, kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore, newRank, newRank - kUserAsset.ScoreRaceRank);
        // The broadcast above computes the rank delta from the old ScoreRaceRank, so it must come
        // before this assignment.
        kUserAsset.ScoreRaceRank = newRank;

        UserHelper.ExcuteUpdateRoleExp(kUserAsset, kRewardConfig.iExp);

        // With no item reward list there is nothing more to add.
        if (kRewardConfig.kAssetReward == null)
            return true;

        for (int i = 0; i < kRewardConfig.kAssetReward.Count; i += 2)
        {

            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, kRewardConfig.kAssetReward[i], kRewardConfig.kAssetReward[i + 1]);

        }
        return true;
    }


    /// <summary>
    /// 算出最新排名
    /// </summary>
    /// <param name="iRankScore"></param>
    /// <returns>返回排名的ID</returns>
    public static int CalScoreRaceRank(int iRankScore)
    {
        int OldId = 0;
        // Walks configs in the order m_kAllObject yields them, which must be ascending iScore.
        // With thresholds of 0 for id 1, 100 for id 2 and 300 for id 3, a score of 150 stops at id
        // 3 and returns 2.
        foreach (Config_ScoreRaceRank_Object cfgObj in Config_ScoreRaceRank.Instance.m_kAllObject.Values)
        {
            if (iRankScore < cfgObj.iScore)
            {
                return OldId;
            }
            OldId = cfgObj.iID;
        }

        // A score at or above every threshold returns the last ID; an empty table, or a score
        // below the first threshold, returns 0.
        return OldId;
    }
}
