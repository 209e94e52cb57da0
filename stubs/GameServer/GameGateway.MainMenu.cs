// Stand-in for the game's game gateway (not the real server): the main menu's jobs (lottery, skills, achievements, ranks, records, changes, settings).
// Each request is checked and applied to the role's data with the project's own helpers, as the client applies
// the echoed reply, so both keep the same data (and the same user random for draws and resolves).
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Protocol;
using AutoGen;

public partial class GameGateway
{
	/// <summary>Answers the request when it is one of these; false when it is not.</summary>
	private bool onMainMenuRequest(Session kSession, Role kRole, MessageID kOpCode, byte[] kBytes, int iOffset, int iCount)
	{
		// The helpers read TimerManager's Tick (discount times, achievement times): keep it the real time.
		TimerManager.Instance.ResetTickTime();
		UserAsset kUserAsset = kRole.m_kUserAsset;
		// Re-indexed over the role data (a fight's end changes it too); the user random goes on.
		kUserAsset.Init(kRole.m_kDetailedData);
		switch (kOpCode)
		{
			case MessageID.Client_2_GameServer_ReqLotteryDrawSkill:
				onReqLotteryDrawSkill(kSession, kUserAsset, MG_CG_REQ_LOTTERY_DRAW_SKILL.Parser.ParseFrom(kBytes, iOffset, iCount));
				return true;
			case MessageID.Client_2_GameServer_ReqChangeAutoResolveLotterySkill:
			{
				MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL kReq = MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL.Parser.ParseFrom(kBytes, iOffset, iCount);
				UserHelper.ExcuteAutoResolveLotterySkill(kUserAsset, kReq.IsAutoResolve, kReq.AutoResolveLotterySkill, kReq.AutoResolveType);
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChangeAutoResolveLotterySkill, new MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL
				{
					IsAutoResolve = kReq.IsAutoResolve,
					AutoResolveLotterySkill = kReq.AutoResolveLotterySkill,
					AutoResolveType = kReq.AutoResolveType,
				});
				return true;
			}
			case MessageID.Client_2_GameServer_ReqUpdateSkillLevel:
			{
				MG_CG_REQ_UPDATE_SKILL_LEVEL kReq = MG_CG_REQ_UPDATE_SKILL_LEVEL.Parser.ParseFrom(kBytes, iOffset, iCount);
				if (!SkillItemsHelper.CheckUpdateSkillItemLevel(kUserAsset, kReq.SkillLogicID))
					break;
				SkillItemsHelper.ExcuteUpdateSkillItemLevel(kUserAsset, kReq.SkillLogicID);
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltUpdateSkillLevel, new MG_CG_RLT_UPDATE_SKILL_LEVEL { SkillLogicID = kReq.SkillLogicID });
				return true;
			}
			case MessageID.Client_2_GameServer_ReqUpdateSKillStage:
			{
				MG_CG_REQ_UPDATE_SKILL_STAGE kReq = MG_CG_REQ_UPDATE_SKILL_STAGE.Parser.ParseFrom(kBytes, iOffset, iCount);
				if (!SkillItemsHelper.CheckUpdateSkillItemStage(kUserAsset, kReq.SkillLogicID, kReq.MatSkillLogicID))
					break;
				SkillItemsHelper.ExcuteUpdateSkillItemStage(kUserAsset, kReq.SkillLogicID, kReq.MatSkillLogicID);
				MG_CG_RLT_UPDATE_SKILL_STAGE kRlt = new MG_CG_RLT_UPDATE_SKILL_STAGE { SkillLogicID = kReq.SkillLogicID };
				addAll(kRlt.MatSkillLogicID, kReq.MatSkillLogicID);
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltUpdateSKillStage, kRlt);
				return true;
			}
			case MessageID.Client_2_GameServer_ReqResolveSkill:
			{
				MG_CG_REQ_RESOLVE_SKILL kReq = MG_CG_REQ_RESOLVE_SKILL.Parser.ParseFrom(kBytes, iOffset, iCount);
				if (!SkillItemsHelper.CheckResolveSkillItem(kUserAsset, kReq.SkillLogicID, kReq.AutoResolveType))
					break;
				MG_CG_RLT_RESOLVE_SKILL kRlt = new MG_CG_RLT_RESOLVE_SKILL { AutoResolveType = kReq.AutoResolveType };
				addAll(kRlt.SkillLogicID, kReq.SkillLogicID);
				kRlt.SkillPieces = SkillItemsHelper.ExcuteResolveSkillItem(kUserAsset, kReq.SkillLogicID, kReq.AutoResolveType);
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltResolveSkill, kRlt);
				return true;
			}
			case MessageID.Client_2_GameServer_ReqLockSkill:
			{
				MG_CG_REQ_LOCK_SKILL kReq = MG_CG_REQ_LOCK_SKILL.Parser.ParseFrom(kBytes, iOffset, iCount);
				if (!SkillItemsHelper.CheckLockSkillItem(kUserAsset, kReq.SkillLogicID, kReq.IsLock))
					break;
				SkillItemsHelper.ExcuteLockSkillItem(kUserAsset, kReq.SkillLogicID, kReq.IsLock);
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltLockSkill, new MG_CG_RLT_LOCK_SKILL { SkillLogicID = kReq.SkillLogicID, IsLock = kReq.IsLock });
				return true;
			}
			case MessageID.Client_2_GameServer_ReqAcceptAchieveReward:
			{
				MG_CG_REQ_ACCEPT_ACHIEVEREWARD kReq = MG_CG_REQ_ACCEPT_ACHIEVEREWARD.Parser.ParseFrom(kBytes, iOffset, iCount);
				if (!AchievementHelper.CheckAcceptAchievement(kUserAsset, kReq.AchieveList))
					break;
				AchievementHelper.ExcuteAcceptAchievement(kUserAsset, kReq.AchieveList);
				MG_CG_RLT_ACCEPT_ACHIEVEREWARD kRlt = new MG_CG_RLT_ACCEPT_ACHIEVEREWARD();
				addAll(kRlt.AchieveList, kReq.AchieveList);
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltAcceptAchieveReward, kRlt);
				return true;
			}
			case MessageID.Client_2_GameServer_ReqChangeShowAchieveID:
			{
				MG_CG_REQ_CHANGE_SHOWACHIEVE_ID kReq = MG_CG_REQ_CHANGE_SHOWACHIEVE_ID.Parser.ParseFrom(kBytes, iOffset, iCount);
				UserHelper.ExcuteChangeShowAchieveID(kUserAsset, kReq.Index, kReq.ConfigID);
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChangeShowAchieveID, new MG_CG_RLT_CHANGE_SHOWACHIEVE_ID { Index = kReq.Index, ConfigID = kReq.ConfigID });
				return true;
			}
			case MessageID.Client_2_GameServer_ReqScoreRaceRank:
			{
				MG_CG_RLT_SCORE_RACE_RANK kRlt = new MG_CG_RLT_SCORE_RACE_RANK();
				addAll(kRlt.RoleInfoList, rankList(kData => kData.ScoreRaceRankScore));
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltScoreRaceRank, kRlt);
				return true;
			}
			case MessageID.Client_2_GameServer_ReqWinningStreakRank:
			{
				MG_CG_RLT_WINNINGSTREAK_RANK kRlt = new MG_CG_RLT_WINNINGSTREAK_RANK();
				addAll(kRlt.RoleInfoList, rankList(kData => kData.CareerInfo.ScoreRaceWinStreakMaxCount));
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltWinningStreakRank, kRlt);
				return true;
			}
			case MessageID.Client_2_GameServer_ReqWinFirstRank:
			{
				MG_CG_RLT_WINFIRST_RANK kRlt = new MG_CG_RLT_WINFIRST_RANK();
				addAll(kRlt.RoleInfoList, rankList(kData => kData.CareerInfo.ScoreRaceWinFirstCount));
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltWinFirstRank, kRlt);
				return true;
			}
			case MessageID.Client_2_GameServer_ReqFightRecord:
			{
				MG_CG_REQ_FIGHT_RECORD kReq = MG_CG_REQ_FIGHT_RECORD.Parser.ParseFrom(kBytes, iOffset, iCount);
				if (!ServerData.Instance.m_kFightRecordDict.TryGetValue(kReq.FightLogicID, out DB_FIGHT_RECORD_INFO kRecord))
				{
					sendError(kSession, GameError.GeRecordMiss);
					return true;
				}
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltFightRecord, new MG_CG_RLT_FIGHT_RECORD { FightRecordInfo = kRecord });
				return true;
			}
			case MessageID.Client_2_GameServer_ReqChangeRoleName:
			{
				MG_CG_REQ_CHANGE_ROLE_NAME kReq = MG_CG_REQ_CHANGE_ROLE_NAME.Parser.ParseFrom(kBytes, iOffset, iCount);
				UserHelper.ExcuteChangeRoleName(kUserAsset, kReq.RoleName);
				kRole.m_kRoleName = kReq.RoleName;
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChangeRoleName, new MG_CG_RLT_CHANGE_ROLE_NAME { RoleName = kReq.RoleName });
				return true;
			}
			case MessageID.Client_2_GameServer_ReqChangeCharacterID:
			{
				MG_CG_REQ_CHANGE_CHARACTER_ID kReq = MG_CG_REQ_CHANGE_CHARACTER_ID.Parser.ParseFrom(kBytes, iOffset, iCount);
				UserHelper.ExcuteChangeCharacterID(kUserAsset, kReq.CharacterID);
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChangeCharacterID, new MG_CG_RLT_CHANGE_CHARACTER_ID { CharacterID = kReq.CharacterID });
				return true;
			}
			case MessageID.Client_2_GameServer_ReqChangeCharacterHeadIconID:
			{
				MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID kReq = MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID.Parser.ParseFrom(kBytes, iOffset, iCount);
				UserHelper.ExcuteCharacterHeadIconID(kUserAsset, kReq.CharacterHeadIconID);
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChangeCharacterHeadIconID, new MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID { CharacterHeadIconID = kReq.CharacterHeadIconID });
				return true;
			}
			case MessageID.Client_2_GameServer_ReqChangeCharacterFrameID:
			{
				MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID kReq = MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID.Parser.ParseFrom(kBytes, iOffset, iCount);
				UserHelper.ExcuteCharacterFrameID(kUserAsset, kReq.CharacterFrameID);
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltChangeCharacterFrameID, new MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID { CharacterFrameID = kReq.CharacterFrameID });
				return true;
			}
			case MessageID.Client_2_GameServer_ReqAutoLineUp:
			{
				MG_CG_REQ_AUTO_LINEUP kReq = MG_CG_REQ_AUTO_LINEUP.Parser.ParseFrom(kBytes, iOffset, iCount);
				SettingHelper.ExcuteAutoLineUp(kUserAsset, kReq.IsChoose);
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltAutoLineUp, new MG_CG_RLT_AUTO_LINEUP { IsChoose = kReq.IsChoose });
				return true;
			}
			case MessageID.Client_2_GameServer_ReqAutoOpenReport:
			{
				MG_CG_REQ_AUTO_OPEN_REPORT kReq = MG_CG_REQ_AUTO_OPEN_REPORT.Parser.ParseFrom(kBytes, iOffset, iCount);
				SettingHelper.ExcuteAutoOpenReport(kUserAsset, kReq.IsChoose);
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltAutoOpenReport, new MG_CG_RLT_AUTO_OPEN_REPORT { IsChoose = kReq.IsChoose });
				return true;
			}
			default:
				return false;
		}
		// A request the project's own check refuses (the client checks it the same way before sending).
		LoggerLib.Error("main menu: refused " + (ushort)kOpCode + " of role " + kRole.m_iRoleID);
		sendError(kSession, GameError.GeUnknown);
		return true;
	}

	/// <summary>
	/// The draws the client replays on the echo (its handler of 1215): Count draws of LotterySkillPool, then the
	/// auto-resolve of the drawn cards its setting asks for, in the client's order, so both take the same randoms.
	/// </summary>
	private void onReqLotteryDrawSkill(Session kSession, UserAsset kUserAsset, MG_CG_REQ_LOTTERY_DRAW_SKILL kReq)
	{
		if (!LotterySkillPool.CheckLotteyDraw(kUserAsset, kReq.ConfigID, kReq.Count, kReq.DiscountCount))
		{
			LoggerLib.Error("main menu: refused draw of role " + kUserAsset.m_iRoleID);
			sendError(kSession, GameError.GeUnknown);
			return;
		}
		List<ST_ROLE_SKILL_ITEM> kDrawList = new List<ST_ROLE_SKILL_ITEM>();
		for (int i = 0; i < kReq.Count; i++)
		{
			ST_ROLE_SKILL_ITEM kItem = LotterySkillPool.ExcuteLotteyDraw(kUserAsset, kReq.ConfigID, kReq.Count);
			if (kItem != null)
				kDrawList.Add(kItem);
		}
		ST_USER_SETTING kSetting = kUserAsset.m_kRoleDetailedData.UserSetting;
		if (kSetting.IsAutoResolve)
		{
			foreach (ST_ROLE_SKILL_ITEM kItem in kDrawList)
			{
				if (kItem.IsLock)
					continue;
				Config_Skill_Object kSkill = Config_Skill.Instance.Get(kItem.ConfigID);
				if (kSkill == null)
					break;
				if ((FIGHT_SKILL_QUALITY)kSkill.iQuality > (FIGHT_SKILL_QUALITY)kSetting.AutoResolveLotterySkill)
					continue;
				if (SkillItemsHelper.CheckResolveSkillItem(kUserAsset, kItem.LogicID, -1, 1))
					SkillItemsHelper.ExcuteResolveSkillItem(kUserAsset, kItem, -1);
			}
		}
		LoggerLib.Info("role " + kUserAsset.m_iRoleID + " drew " + string.Join(",", kDrawList.Select(k => k.ConfigID)));
		kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltLotteryDrawSkill, new MG_CG_RLT_LOTTERY_DRAW_SKILL
		{
			ConfigID = kReq.ConfigID,
			Count = kReq.Count,
			DiscountCount = kReq.DiscountCount,
		});
	}

	private static void addAll<T>(Google.Protobuf.Collections.RepeatedField<T> kField, IEnumerable<T> kItems)
	{
		foreach (T kItem in kItems)
			kField.Add(kItem);
	}

	/// <summary>The roles the server knows (those with a character), highest value first, as DB_ROLE_INFO.</summary>
	private static IEnumerable<DB_ROLE_INFO> rankList(Func<ST_ROLE_DETAILED_DATA, int> kValue)
	{
		return ServerData.Instance.m_kRoleDict.Values
			.Where(kRole => !kRole.IsCreatorRole)
			.OrderByDescending(kRole => kValue(kRole.m_kDetailedData))
			.Select(kRole => new DB_ROLE_INFO { RoleID = kRole.m_iRoleID, RoleName = kRole.m_kRoleName, DetailedData = kRole.m_kDetailedData });
	}
}
