/*
 * Updates a role's score-race career statistics when it leaves a race. First place bumps the
 * first-place count. A finish within iMaxRank / 2 (integer division, so 7 gives ranks 1 to 3)
 * refreshes the best rank score and the longest upper-half streak.
 */
using Common;
using Protocol;
using System;
using UnityEngine;


/// <summary>
/// 武道会 辅助数据
/// </summary>
public static class CareerHelper
{
	public static void ExcuteExitScoreRace(UserAsset kUserAsset, FightRoleItem kRoleItem, int iMaxRank)
	{
		if (kRoleItem.m_iRank == 1)
		{
			kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceWinFirstCount += 1;
		}
		//累计最大连胜计算
		if (kRoleItem.m_iRank <= iMaxRank/2)//连胜
		{
			kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceMaxRankScore = Math.Max(kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceMaxRankScore, kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore);

			int iRoundCount = 0;
			// Counts the trailing run of records, from the last element backward, whose Rank is
			// within half its battle's iRoleCount. A record with missing config is skipped without
			// ending the run.
			for (int i = kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList.Count - 1; i >= 0; i--)
			{
				ST_ROLE_FIGHT_RECORD_ITEM kItem = kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList[i];
				Config_BattleFields_Object kBattleFieldsObject = Config_BattleFields.Instance.Get(kItem.FightConfigID);
				if (kBattleFieldsObject == null)
				{
					LoggerLib.Error(string.Format("配置缺失 Config_BattleFields:{0}", kItem.FightConfigID));
					continue;
				}
				if (kItem.Rank > kBattleFieldsObject.iRoleCount / 2)
				{
					break;
				}
				iRoundCount += 1;
			}
			if (iRoundCount > kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceWinStreakMaxCount)
			{
				kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceWinStreakMaxCount = iRoundCount;
			}
		}
	}
}
