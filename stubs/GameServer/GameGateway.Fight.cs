// Stand-in for the game's game gateway (not the real server): matching, the fight's phases and actions, exit, reconnect into a fight.
using System.Collections.Generic;
using System.Linq;
using Common;
using Protocol;
using AutoGen;

public partial class GameGateway
{
	/// <summary>How long a match is looked for before the fight starts (the fight's other roles are the battle's NPCs).</summary>
	public const long MATCHING_TIME = 5000;

	/// <summary>The fights running, by FightLogicID.</summary>
	public readonly Dictionary<long, FightRoom> m_kFightRoomDict = new Dictionary<long, FightRoom>();
	/// <summary>The roles matching, with the tick their matching began.</summary>
	private readonly Dictionary<Role, long> m_kMatchingDict = new Dictionary<Role, long>();
	private long m_iNextFightLogicID = 1;

	/// <summary>Answers the request when it is one of these; false when it is not.</summary>
	private bool onFightRequest(Session kSession, Role kRole, MessageID kOpCode, byte[] kBytes, int iOffset, int iCount)
	{
		switch (kOpCode)
		{
			case MessageID.Client_2_GameServer_ReqMatchingFight:
				onReqMatchingFight(kSession, kRole, MG_CG_REQ_MATCHING_FIGHT.Parser.ParseFrom(kBytes, iOffset, iCount));
				return true;
			case MessageID.Client_2_GameServer_ReqCancelMatchingFight:
				if (m_kMatchingDict.Remove(kRole))
				{
					kRole.m_iMatchingBattleID = 0;
					kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltCancelMatchingFight);
				}
				return true;
		}
		// The rest are a fight's requests: from a role in a running fight only.
		if (!m_kFightRoomDict.TryGetValue(kRole.m_iFightLogicID, out FightRoom kRoom))
		{
			return false;
		}
		bool bDone = true;
		switch (kOpCode)
		{
			case MessageID.Client_2_GameServer_ReqFightLoaded:
				kRoom.ExecuteLoaded(kRole);
				break;
			case MessageID.Client_2_GameServer_ReqPaySkillItem:
				bDone = kRoom.ExecutePaySkillItem(kRole, MG_CG_REQ_PAY_SKILL_ITEM.Parser.ParseFrom(kBytes, iOffset, iCount).TargetPos);
				break;
			case MessageID.Client_2_GameServer_ReqSellSkill:
				bDone = kRoom.ExecuteSellSkill(kRole, MG_CG_REQ_SELL_SKILL.Parser.ParseFrom(kBytes, iOffset, iCount).TargetPos);
				break;
			case MessageID.Client_2_GameServer_ReqUpdateSkillPos:
				MG_CG_REQ_UPDATE_SKILL_POS kPos = MG_CG_REQ_UPDATE_SKILL_POS.Parser.ParseFrom(kBytes, iOffset, iCount);
				bDone = kRoom.ExecuteUpdateSkillPos(kRole, kPos.SourcePos, kPos.TargetPos);
				break;
			case MessageID.Client_2_GameServer_ReqUpdateShopList:
				bDone = kRoom.ExecuteUpdateShopList(kRole);
				break;
			case MessageID.Client_2_GameServer_ReqSwitchLockShop:
				bDone = kRoom.ExecuteSwitchLockShop(kRole, MG_CG_REQ_SWITCH_LOCK_SHOP.Parser.ParseFrom(kBytes, iOffset, iCount).IsSwitchOn);
				break;
			case MessageID.Client_2_GameServer_ReqEnhanceExp:
				bDone = kRoom.ExecuteEnhanceExp(kRole);
				break;
			case MessageID.Client_2_GameServer_ReqExitFight:
				kRoom.ExecuteUserExitFight(kRole);
				break;
			default:
				return false;
		}
		if (!bDone)
		{
			LoggerLib.Warn($"fight {kRoom.FightLogicID}: request {(ushort)kOpCode} of role {kRole.m_iRoleID} refused");
		}
		return true;
	}

	private void onReqMatchingFight(Session kSession, Role kRole, MG_CG_REQ_MATCHING_FIGHT kReq)
	{
		if (Config_BattleFields.Instance.Get(kReq.BattleID) == null || kRole.m_iFightLogicID != 0)
		{
			sendError(kSession, GameError.GeUnknown);
			return;
		}
		kRole.m_iMatchingBattleID = kReq.BattleID;
		m_kMatchingDict[kRole] = Tick;
		kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltMatchingFight, new MG_CG_RLT_MATCHING_FIGHT { BattleID = kReq.BattleID });
	}

	/// <summary>The server loop's turn: starts the fights whose matching is over and runs the fights' phase clocks.</summary>
	public void Update()
	{
		long iTick = Tick;
		foreach (var kPair in m_kMatchingDict.Where(p => iTick - p.Value >= MATCHING_TIME).ToList())
		{
			m_kMatchingDict.Remove(kPair.Key);
			StartFight(kPair.Key);
		}
		foreach (FightRoom kRoom in m_kFightRoomDict.Values.ToList())
		{
			kRoom.Update(iTick);
			if (kRoom.m_bEnd)
			{
				m_kFightRoomDict.Remove(kRoom.FightLogicID);
			}
		}
	}

	private void StartFight(Role kRole)
	{
		Config_BattleFields_Object kField = Config_BattleFields.Instance.Get(kRole.m_iMatchingBattleID);
		List<Role> kPlayerList = new List<Role> { kRole };
		MG_CG_NOTIFY_FIGHT_START kStart = FightRoom.NewStartMessage(m_iNextFightLogicID++, kField, kPlayerList, ServerData.Instance.NewSeed(), ServerData.Instance.m_kRandom);
		FightRoom kRoom = new FightRoom(kStart, kPlayerList);
		m_kFightRoomDict.Add(kRoom.FightLogicID, kRoom);
		LoggerLib.Info($"fight {kRoom.FightLogicID}: battle {kStart.BattleID}, roles {string.Join(",", kStart.FightRoleList.Select(r => r.BaseInfo.RoleID))}");
		kRole.m_kSession?.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyFightStart, kStart);
	}
}
