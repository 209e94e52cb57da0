// Stand-in for the game server's side of one fight (not the real server): it runs the client's own
// FightInstance, fed the same start message and the same actions in the same order as the clients, so
// the NextRandomSeed it sends with each phase change is the draw the clients make. It needs none of the
// client's singletons (FightManager, UserManager): the instance, the roles' UserAsset and the exit helpers
// are used directly, one object per fight.
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Google.Protobuf;
using Protocol;
using AutoGen;

public class FightRoom
{
	// The exit rewards count achievements, as the client's AchievementManager sets up once.
	static FightRoom()
	{
		AchievementHelper.InitTypeDict();
	}

	public readonly FightInstance m_kFightInstance;
	/// <summary>The players still in the fight (not left, not finished).</summary>
	public readonly List<Role> m_kPlayerList;
	/// <summary>The phases run only once every player has sent ReqFightLoaded 1190.</summary>
	private readonly HashSet<long> m_kLoadedSet = new HashSet<long>();
	/// <summary>Milliseconds left in the current phase (the state's own countdown; it does not run while paused).</summary>
	private float m_fRemainTime;
	private long m_iLastTick;
	public bool m_bEnd;
	/// <summary>How many times faster than real time the phases run (the server's --fight-speed; 1 by default).</summary>
	public static int m_iSpeed = 1;

	public FightRoom(MG_CG_NOTIFY_FIGHT_START kStart, List<Role> kPlayerList)
	{
		m_kPlayerList = kPlayerList;
		m_kFightInstance = new FightInstance(kStart, Config_BattleFields.Instance.Get(kStart.BattleID));
		m_kFightInstance.Start();
		m_fRemainTime = m_kFightInstance.m_kFightState.m_iCountDownTime;
		foreach (Role kRole in kPlayerList)
		{
			kRole.m_iFightLogicID = kStart.FightLogicID;
			kRole.m_iMatchingBattleID = 0;
		}
	}

	/// <summary>
	/// The start message of a fight on the battle field: the players, then the NPCs of the field's
	/// kFightNPCList (drawn without repeats) up to its iRoleCount. A player's RoleID is its role id (>= 9999999),
	/// an NPC's is its Config_FightNPC id. EloScore is the players' average Elo.
	/// </summary>
	public static MG_CG_NOTIFY_FIGHT_START NewStartMessage(long iFightLogicID, Config_BattleFields_Object kField, List<Role> kPlayerList, int iSeed, Random kRandom)
	{
		MG_CG_NOTIFY_FIGHT_START kStart = new MG_CG_NOTIFY_FIGHT_START
		{
			FightLogicID = iFightLogicID,
			BattleID = kField.iID,
			Seed = iSeed,
			EloScore = (int)kPlayerList.Average(r => r.m_kDetailedData.ScoreRaceEloScroe),
			TickTime = GameGateway.Tick,
		};
		foreach (Role kRole in kPlayerList)
		{
			ST_ROLE_DETAILED_DATA kData = kRole.m_kDetailedData;
			ST_FIGHT_ROLE_INFO kInfo = new ST_FIGHT_ROLE_INFO
			{
				BaseInfo = new ST_ROLE_BASE_INFO
				{
					RoleID = kRole.m_iRoleID,
					CharacterID = kData.CharacterID,
					Name = kRole.m_kRoleName,
					Level = kData.Level,
					Exp = kData.Exp,
					CharacterHeadIconID = kData.CharacterHeadIconID,
					CharacterFrameID = kData.CharacterFrameID,
					RankScore = kData.ScoreRaceRankScore,
					EloScroe = kData.ScoreRaceEloScroe,
				},
				MaxHP = kField.iRoleHP,
				DefaultCoin = kField.iDefaultCoin,
				RoundAddExp = kField.iRoundAddExp,
				RoundAddCoin = kField.iRoundAddCoin,
				WinAddCoin = kField.iWinAddCoin,
				IsAutoLineup = kData.UserSetting != null && kData.UserSetting.IsAutoLineUp,
			};
			// The fight keys the role's skills by ConfigID: the best copy (stage, then level) of each.
			foreach (var kGroup in kData.SkillItemList.GroupBy(s => s.ConfigID))
			{
				kInfo.SkillItemList.Add(kGroup.OrderByDescending(s => s.Stage).ThenByDescending(s => s.Level).First());
			}
			kStart.FightRoleList.Add(kInfo);
		}
		List<int> kNPCList = new List<int>(kField.kFightNPCList);
		while (kStart.FightRoleList.Count < kField.iRoleCount && kNPCList.Count > 0)
		{
			int iIndex = kRandom.Next(kNPCList.Count);
			Config_FightNPC_Object kNPC = Config_FightNPC.Instance.Get(kNPCList[iIndex]);
			kNPCList.RemoveAt(iIndex);
			Config_PlayerCharacter_Object kCharacter = Config_PlayerCharacter.Instance.Get(kNPC.iConfigID);
			kStart.FightRoleList.Add(new ST_FIGHT_ROLE_INFO
			{
				BaseInfo = new ST_ROLE_BASE_INFO
				{
					RoleID = kNPC.iID,
					CharacterID = kNPC.iConfigID,
					Name = kNPC.kName,
					CharacterHeadIconID = kCharacter.iDefaultIcon,
					CharacterFrameID = kCharacter.iDefaultIconFrame,
				},
				MaxHP = kField.iRoleHP,
			});
		}
		return kStart;
	}

	public long FightLogicID => m_kFightInstance.m_iFightLogicID;

	private void send(MessageID kOpCode, IMessage kMessage)
	{
		foreach (Role kRole in m_kPlayerList)
		{
			if (kRole.m_kSession != null && kRole.m_kSession.IsValid())
				kRole.m_kSession.SendMessage((ushort)kOpCode, kMessage);
		}
	}

	/// <summary>ReqFightLoaded 1190: the phase clock starts once every player has loaded.</summary>
	public void ExecuteLoaded(Role kRole)
	{
		m_kLoadedSet.Add(kRole.m_iRoleID);
		m_iLastTick = GameGateway.Tick;
	}

	private bool IsLoaded => m_kPlayerList.All(r => m_kLoadedSet.Contains(r.m_iRoleID));

	/// <summary>Runs the phase clock; called from the server's loop.</summary>
	public void Update(long iTick)
	{
		if (m_bEnd || !IsLoaded)
			return;
		if (!m_kFightInstance.IsPause)
			m_fRemainTime -= (iTick - m_iLastTick) * m_iSpeed;
		m_iLastTick = iTick;
		if (m_fRemainTime <= 0)
			EnterNextState(iTick);
	}

	/// <summary>
	/// The phase change: the draw the clients check (taken before the state changes, as the client does),
	/// then the change on the server's instance and 1156 to the players; the new state's countdown is the
	/// phase length (kCutDownList, or the action round's own length). After Finish the fight ends.
	/// </summary>
	public void EnterNextState(long iTick)
	{
		FightBaseState kState = m_kFightInstance.m_kFightState;
		if (kState.m_kNextState == FIGHT_STATE.Exit)
		{
			ExecuteEnd();
			return;
		}
		MG_CG_NOTIFY_NEXT_FIGHT_STATE kMessage = new MG_CG_NOTIFY_NEXT_FIGHT_STATE
		{
			FightRound = m_kFightInstance.m_iFightRound + (kState.m_kNextState == FIGHT_STATE.Readly ? 1 : 0),
			TickTime = iTick,
			NextRandomSeed = m_kFightInstance.m_kRandomSeed.Next(0, 10000),
		};
		m_kFightInstance.ExcuteEnterNextState(kMessage);
		m_fRemainTime = m_kFightInstance.m_kFightState.m_iCountDownTime;
		LoggerLib.Info($"fight {FightLogicID}: round {kMessage.FightRound} {m_kFightInstance.m_kFightState.m_kCurrentState} {m_fRemainTime} ms");
		send(MessageID.GameServer_2_Client_NotifyEnterNextFightState, kMessage);
	}

	// The shop's actions: checked as the client checks them before it asks, then applied to the server's
	// instance and echoed to every player in the fight, who apply them the same way. False when refused.

	public bool ExecutePaySkillItem(Role kRole, int iPos)
	{
		if (!m_kFightInstance.CheckPaySkillItem(kRole.m_iRoleID, iPos))
			return false;
		MG_CG_NOTIFY_PAY_SKILL_ITEM kMessage = new MG_CG_NOTIFY_PAY_SKILL_ITEM { RoleID = kRole.m_iRoleID, TargetPos = iPos, TickTime = GameGateway.Tick };
		m_kFightInstance.ExecutePaySkillItem(kMessage);
		send(MessageID.GameServer_2_Client_NotifyPaySkillItem, kMessage);
		return true;
	}

	public bool ExecuteSellSkill(Role kRole, int iPos)
	{
		if (!m_kFightInstance.CheckSellSkill(kRole.m_iRoleID, iPos))
			return false;
		MG_CG_NOTIFY_SELL_SKILL kMessage = new MG_CG_NOTIFY_SELL_SKILL { RoleID = kRole.m_iRoleID, TargetPos = iPos, TickTime = GameGateway.Tick };
		m_kFightInstance.ExecuteSellSkill(kMessage);
		send(MessageID.GameServer_2_Client_NotifySellSkill, kMessage);
		return true;
	}

	public bool ExecuteUpdateSkillPos(Role kRole, int iSourcePos, int iTargetPos)
	{
		if (!m_kFightInstance.CheckUpdateSkillPos(kRole.m_iRoleID, iSourcePos, iTargetPos))
			return false;
		MG_CG_NOTIFY_UPDATE_SKILL_POS kMessage = new MG_CG_NOTIFY_UPDATE_SKILL_POS { RoleID = kRole.m_iRoleID, SourcePos = iSourcePos, TargetPos = iTargetPos, TickTime = GameGateway.Tick };
		m_kFightInstance.ExecuteUpdateSkillPos(kMessage);
		send(MessageID.GameServer_2_Client_NotifyUpdateSkillPos, kMessage);
		return true;
	}

	public bool ExecuteUpdateShopList(Role kRole)
	{
		if (!m_kFightInstance.CheckUpdateShopSkillList(kRole.m_iRoleID))
			return false;
		MG_CG_NOTIFY_UPDATE_SHOP_LIST kMessage = new MG_CG_NOTIFY_UPDATE_SHOP_LIST { RoleID = kRole.m_iRoleID, TickTime = GameGateway.Tick };
		m_kFightInstance.ExecuteUpdateShopList(kMessage);
		send(MessageID.GameServer_2_Client_NotifyUpdateShopList, kMessage);
		return true;
	}

	public bool ExecuteEnhanceExp(Role kRole)
	{
		if (!m_kFightInstance.CheckEnhanceExp(kRole.m_iRoleID))
			return false;
		MG_CG_NOTIFY_ENHANCE_ROLE_EXP kMessage = new MG_CG_NOTIFY_ENHANCE_ROLE_EXP { RoleID = kRole.m_iRoleID, TickTime = GameGateway.Tick };
		m_kFightInstance.ExecuteEnhanceExp(kMessage);
		send(MessageID.GameServer_2_Client_NotifyEnhanceExp, kMessage);
		return true;
	}

	public bool ExecuteSwitchLockShop(Role kRole, bool bIsSwitchOn)
	{
		MG_CG_NOTIFY_SWITCH_LOCK_SHOP kMessage = new MG_CG_NOTIFY_SWITCH_LOCK_SHOP { RoleID = kRole.m_iRoleID, IsSwitchOn = bIsSwitchOn, TickTime = GameGateway.Tick };
		m_kFightInstance.ExecuteSwitchLockShop(kMessage);
		send(MessageID.GameServer_2_Client_NotifySwitchLockShop, kMessage);
		return true;
	}

	/// <summary>
	/// A pause of a guide fight (ReqPauseFight 1230): applied and echoed as 1231 with the phase's time left;
	/// false (nothing sent) when the fight is not a guide fight, as the instance refuses it.
	/// </summary>
	public bool ExecuteUserPauseFight(bool bIsPause)
	{
		MG_CG_RLT_PAUSE_FIGHT kMessage = new MG_CG_RLT_PAUSE_FIGHT { IsPause = bIsPause, CutDownTime = (int)Math.Max(m_fRemainTime, 0) };
		if (!m_kFightInstance.ExecuteUserPauseFight(kMessage))
			return false;
		send(MessageID.GameServer_2_Client_RltPauseFight, kMessage);
		return true;
	}

	/// <summary>
	/// ReqExitFight 1167: 1170 to the player, whose exit rewards are computed as its client computes them
	/// (FightHelper.ExcuteExitFight, then the exit on the instance); 1173 to the others. When no player is
	/// left, the fight runs on to its end at once, so its record is whole.
	/// </summary>
	public void ExecuteUserExitFight(Role kRole)
	{
		ExitRole(kRole);
		kRole.m_kSession?.SendMessage((ushort)MessageID.GameServer_2_Client_RltExitFight);
		MG_CG_NOTIFY_USER_EXIT_FIGHT kMessage = new MG_CG_NOTIFY_USER_EXIT_FIGHT { RoleID = kRole.m_iRoleID, TickTime = GameGateway.Tick };
		m_kFightInstance.ExecuteUserExitFight(kMessage);
		send(MessageID.GameServer_2_Client_NotifyUserExitFight, kMessage);
		while (m_kPlayerList.Count == 0 && !m_bEnd)
			EnterNextState(GameGateway.Tick);
	}

	private void ExitRole(Role kRole)
	{
		m_kPlayerList.Remove(kRole);
		UserAsset kAsset = new UserAsset { m_iRoleID = kRole.m_iRoleID, m_kRoleName = kRole.m_kRoleName };
		kAsset.Init(kRole.m_kDetailedData);
		FightHelper.ExcuteExitFight(kAsset, m_kFightInstance);
		kRole.m_iFightLogicID = 0;
		LoggerLib.Info($"fight {FightLogicID}: role {kRole.m_iRoleID} out, rank {m_kFightInstance.m_kRoleItemDict[kRole.m_iRoleID].m_iRank}, rank score {kRole.m_kDetailedData.ScoreRaceRankScore}");
	}

	/// <summary>The end after Finish: each player's exit as its client computes it on 1171, and the fight's record.</summary>
	private void ExecuteEnd()
	{
		foreach (Role kRole in m_kPlayerList.ToList())
		{
			ExitRole(kRole);
			kRole.m_kSession?.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyExitFight);
		}
		DB_FIGHT_RECORD_INFO kRecord = new DB_FIGHT_RECORD_INFO
		{
			FightLogicID = FightLogicID,
			DetailedData = new ST_FIGHT_RECORD_DETAILED_DATA { BattleId = m_kFightInstance.m_iBattleID },
		};
		foreach (ST_FIGHT_MESSAGE_ITEM kItem in m_kFightInstance.m_kMessageList)
		{
			kRecord.DetailedData.FightMessageList.Add(kItem);
		}
		foreach (FightRoleItem kItem in m_kFightInstance.m_kRoleItemDict.Values)
		{
			kRecord.DetailedData.RoleRecordList.Add(NewRoleRecord(kItem));
		}
		ServerData.Instance.m_kFightRecordDict[FightLogicID] = kRecord;
		m_kFightInstance.End();
		m_bEnd = true;
		LoggerLib.Info($"fight {FightLogicID}: end, {kRecord.DetailedData.FightMessageList.Count} messages kept");
	}

	/// <summary>One role's line of the record, from its fight role as the fight left it.</summary>
	private static ST_ROLE_DETAILED_RECORD_ITEM NewRoleRecord(FightRoleItem kItem)
	{
		ST_ROLE_DETAILED_RECORD_ITEM kRecord = new ST_ROLE_DETAILED_RECORD_ITEM
		{
			RoleLogicID = kItem.m_iLogicID,
			Rank = kItem.m_iRank,
			Coin = kItem.m_iCoin,
			Name = kItem.m_kRoleName,
			CharacterHeadIconID = kItem.m_iCharHeadIconID,
			CharacterFrameID = kItem.m_iCharFrameID,
			Level = kItem.m_kRoleLevel,
			Exp = kItem.m_kRoleExp,
			RoleRankScore = kItem.m_iRoleRankScore,
			RoleRaceRank = kItem.RoleRaceRank,
			WinRound = kItem.m_iWinRound,
			LoseRound = kItem.m_iLoseRound,
			WinningStreak = kItem.m_iWinningStreak,
			LosingStreak = kItem.m_iLosingStreak,
		};
		foreach (FightRoleSkillItem kSkill in kItem.LineUpRoleSkillItemList)
		{
			ST_SKILL_RECORD_ITEM kSkillRecord = new ST_SKILL_RECORD_ITEM { ConfigID = kSkill.m_iConfigID, StarLevel = kSkill.m_iStarLevel };
			if (kItem.m_kMaxPropSkillItemDict.TryGetValue(kSkill.m_iConfigID, out ST_ROLE_SKILL_ITEM kProp))
			{
				kSkillRecord.Level = kProp.Level;
				kSkillRecord.Stage = kProp.Stage;
			}
			kRecord.SkillRecordList.Add(kSkillRecord);
		}
		return kRecord;
	}
}
