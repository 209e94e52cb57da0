// Stand-in for the game's game gateway (not the real server): role login, role creation, the heartbeat
// and the reconnect (into a running fight too), answered from what each request carries and the roles
// kept in ServerData.
// One handler method per opcode; the fight, guide and main-menu requests are in GameGateway.*.cs.
using System;
using System.Collections.Generic;
using System.Net;
using Common;
using Protocol;
using AutoGen;

public partial class GameGateway
{
	private readonly Network m_kNetwork = new Network();
	// The role logged in on each game-gateway connection, by Session.Id.
	private readonly Dictionary<long, Role> m_kSessionRoleDict = new Dictionary<long, Role>();

	public GameGateway(int iPort)
	{
		m_kNetwork.Listen(AppType.AT_GameGateway, AppType.AT_Client, NetworkProtocol.TCP, new IPEndPoint(IPAddress.Loopback, iPort), OnReceive, Program.OnAccept, onClose);
	}

	/// <summary>Milliseconds since 0001-01-01 UTC, the unit of the client's TimerManager.Tick.</summary>
	public static long Tick => DateTime.UtcNow.Ticks / 10000;

	private void onClose(Session kSession)
	{
		if (m_kSessionRoleDict.Remove(kSession.Id, out Role kRole) && kRole.m_kSession == kSession)
		{
			kRole.m_kSession = null;
		}
	}

	private void OnReceive(Session kSession, AppType kFrom, AppType kTo, short iOpCode, byte[] kBytes, int iOffset, int iEnd)
	{
		int iCount = iEnd - iOffset;
		MessageID kOpCode = (MessageID)(ushort)iOpCode;
		if (kOpCode == MessageID.Client_2_GameServer_ReqLogin)
		{
			onReqLogin(kSession, MG_CG_REQ_LOGIN.Parser.ParseFrom(kBytes, iOffset, iCount));
			return;
		}
		if (kOpCode == MessageID.Client_2_GameServer_ReqReConnect)
		{
			onReqReConnect(kSession, MG_CG_REQ_RE_CONNECT.Parser.ParseFrom(kBytes, iOffset, iCount));
			return;
		}
		// Every other request needs a logged-in role on this connection.
		if (!m_kSessionRoleDict.TryGetValue(kSession.Id, out Role kRole))
		{
			sendError(kSession, GameError.GeUnknown);
			return;
		}
		switch (kOpCode)
		{
			case MessageID.Client_2_GameServer_ReqHeartBeat:
				if (!Program.m_bMuted)
					kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltHeartBeat, new MG_CG_RLT_HEART_BEAT { Tick = Tick });
				break;
			case MessageID.Client_2_GameServer_ReqReconnectFight:
				kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltReconnectFight, new MG_CG_RLT_RECONNECT_FIGHT { Succeed = m_kFightRoomDict.ContainsKey(kRole.m_iFightLogicID) });
				sendFightReStart(kSession, kRole);
				break;
			case MessageID.Client_2_GameServer_ReqCreatorRole:
				onReqCreatorRole(kSession, kRole, MG_CG_REQ_CREATOR_ROLE.Parser.ParseFrom(kBytes, iOffset, iCount));
				break;
			default:
				if (!onFightRequest(kSession, kRole, kOpCode, kBytes, iOffset, iCount)
					&& !onGuideRequest(kSession, kRole, kOpCode, kBytes, iOffset, iCount)
					&& !onMainMenuRequest(kSession, kRole, kOpCode, kBytes, iOffset, iCount))
				{
					LoggerLib.Error("game gateway: unhandled opcode " + (ushort)iOpCode);
				}
				break;
		}
	}

	private void sendError(Session kSession, GameError kError)
	{
		kSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyGameServerError, new MG_CG_NOTIFY_GAME_SERVER_ERROR { ErrorCode = kError });
	}

	/// <summary>Binds the role to this connection; a connection it had before gets GeOtherLogin.</summary>
	private void bindRole(Session kSession, Role kRole)
	{
		if (kRole.m_kSession != null && kRole.m_kSession != kSession && kRole.m_kSession.IsValid())
		{
			sendError(kRole.m_kSession, GameError.GeOtherLogin);
			m_kSessionRoleDict.Remove(kRole.m_kSession.Id);
		}
		kRole.m_kSession = kSession;
		m_kSessionRoleDict[kSession.Id] = kRole;
	}

	private void sendRoleAsset(Session kSession, Role kRole)
	{
		kSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyRoleAsset, new MG_CG_NOTIFY_ROLE_ASSET
		{
			Tick = Tick,
			RoleName = kRole.m_kRoleName,
			FightLogicID = kRole.m_iFightLogicID,
			MatchingBattleID = kRole.m_iMatchingBattleID,
			Seed = kRole.m_iSeed,
			DetailedData = kRole.m_kDetailedData,
		});
		kRole.InitUserAsset();
	}

	private void onReqLogin(Session kSession, MG_CG_REQ_LOGIN kReq)
	{
		if (!ServerData.Instance.m_kRoleDict.TryGetValue(kReq.RoleID, out Role kRole) || kRole.m_iSessionID == 0 || kRole.m_iSessionID != kReq.SessionID)
		{
			sendError(kSession, GameError.GeUnknown);
			return;
		}
		bindRole(kSession, kRole);
		// A new seed each login: the client seeds its own draws with it.
		kRole.m_iSeed = ServerData.Instance.NewSeed();
		LoggerLib.Info("role login " + kRole.m_iRoleID);

		sendRoleAsset(kSession, kRole);
		kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltLogin, new MG_CG_RLT_LOGIN
		{
			IsSuceess = true,
			IsCreatorRole = kRole.IsCreatorRole,
			RoleID = kRole.m_iRoleID,
			SessionID = kRole.m_iSessionID,
		});
	}

	private void onReqReConnect(Session kSession, MG_CG_REQ_RE_CONNECT kReq)
	{
		MG_CG_RLT_RE_CONNECT kRlt = new MG_CG_RLT_RE_CONNECT();
		if (ServerData.Instance.m_kRoleDict.TryGetValue(kReq.RoleID, out Role kRole) && kRole.m_iSessionID != 0 && kRole.m_iSessionID == kReq.OldSessionID)
		{
			bindRole(kSession, kRole);
			kRlt.IsSuceess = true;
			kRlt.SessionID = kRole.m_iSessionID;
			kRlt.FightingLogicID = kRole.m_iFightLogicID;
		}
		kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltReConnect, kRlt);
		if (kRlt.IsSuceess)
		{
			sendFightReStart(kSession, kRole);
		}
	}

	/// <summary>
	/// NotifyFightReStart 1172 after a reconnect: every message the role's running fight has kept, its start
	/// first, for the client to catch up; nothing when the role is in no running fight.
	/// </summary>
	private void sendFightReStart(Session kSession, Role kRole)
	{
		if (!m_kFightRoomDict.TryGetValue(kRole.m_iFightLogicID, out FightRoom kRoom))
		{
			return;
		}
		MG_CG_NOTIFY_FIGHT_RE_START kRestart = new MG_CG_NOTIFY_FIGHT_RE_START { FightRound = kRoom.m_kFightInstance.m_iFightRound };
		foreach (ST_FIGHT_MESSAGE_ITEM kItem in kRoom.m_kFightInstance.m_kMessageList)
		{
			kRestart.FightMessageList.Add(kItem);
		}
		kSession.SendMessage((ushort)MessageID.GameServer_2_Client_NotifyFightReStart, kRestart);
	}

	private void onReqCreatorRole(Session kSession, Role kRole, MG_CG_REQ_CREATOR_ROLE kReq)
	{
		Config_PlayerCharacter_Object kCharacter = Config_PlayerCharacter.Instance.Get(kReq.CharacterID);
		if (kCharacter == null || kReq.RoleName.Length == 0)
		{
			sendError(kSession, GameError.GeUnknown);
			return;
		}
		kRole.m_kRoleName = kReq.RoleName;
		kRole.m_kDetailedData.CharacterID = kReq.CharacterID;
		kRole.m_kDetailedData.CharacterHeadIconID = kCharacter.iDefaultIcon;
		kRole.m_kDetailedData.CharacterFrameID = kCharacter.iDefaultIconFrame;
		LoggerLib.Info("role created " + kRole.m_iRoleID + " " + kReq.CharacterID);

		sendRoleAsset(kSession, kRole);
		kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltCreatorRole);
	}
}
