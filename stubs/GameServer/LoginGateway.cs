// Stand-in for the game's login gateway (not the real server): accounts, login and the game-gateway
// ticket, answered from what each request carries and the accounts kept in ServerData.
using System.Collections.Generic;
using System.Net;
using Common;
using Protocol;
using AutoGen;

/// <summary>
/// Answers a client's login-gateway requests on a loopback TCP port: it replies to connect and
/// heartbeat requests (no heartbeat reply while Program.m_bMuted is set), registers accounts into
/// ServerData, checks passwords and offers every configured gateway. A login records the account
/// under the session's Id, and entering a game gateway needs that record, which the callback passed
/// to Listen removes. On entry the role gets a fresh session ID, and the reply points to loopback
/// at the game port.
/// </summary>
public class LoginGateway
{
	private readonly Network m_kNetwork = new Network();
	private readonly int m_iGamePort;
	// The account logged in on each login-gateway connection, by Session.Id.
	private readonly Dictionary<long, Account> m_kSessionAccountDict = new Dictionary<long, Account>();

	public LoginGateway(int iPort, int iGamePort)
	{
		m_iGamePort = iGamePort;
		m_kNetwork.Listen(AppType.AT_LoginGateway, AppType.AT_Client, NetworkProtocol.TCP, new IPEndPoint(IPAddress.Loopback, iPort), OnReceive, Program.OnAccept, kSession => m_kSessionAccountDict.Remove(kSession.Id));
	}

	private void OnReceive(Session kSession, AppType kFrom, AppType kTo, short iOpCode, byte[] kBytes, int iOffset, int iEnd)
	{
		int iCount = iEnd - iOffset;
		switch ((MessageID)(ushort)iOpCode)
		{
			case MessageID.Client_2_LoginServer_ReqConnect:
				kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_RltConnect);
				break;
			case MessageID.Client_2_LoginServer_ReqHeartBeat:
				if (!Program.m_bMuted)
					kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_RltHeartBeat);
				break;
			case MessageID.Client_2_LoginServer_ReqRegister:
				onReqRegister(kSession, MG_CL_REQ_RESISTER.Parser.ParseFrom(kBytes, iOffset, iCount));
				break;
			case MessageID.Client_2_LoginServer_ReqLogin:
				onReqLogin(kSession, MG_CL_REQ_LOGIN.Parser.ParseFrom(kBytes, iOffset, iCount));
				break;
			case MessageID.Client_2_LoginServer_ReqEnterGameServer:
				onReqEnterGameServer(kSession, MG_CL_REQ_ENTER_GAMESERVER.Parser.ParseFrom(kBytes, iOffset, iCount));
				break;
			default:
				LoggerLib.Error("login gateway: unknown opcode " + (ushort)iOpCode);
				break;
		}
	}

	private void sendError(Session kSession, LoginError kError)
	{
		kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_NotifyLoginServerError, new MG_CL_NOTIFY_LOGIN_SERVER_ERROR { ErrorCode = kError });
	}

	private void onReqRegister(Session kSession, MG_CL_REQ_RESISTER kReq)
	{
		if (kReq.UserName.Length == 0 || ServerData.Instance.m_kAccountDict.ContainsKey(kReq.UserName))
		{
			sendError(kSession, LoginError.LeUsernameExist);
			return;
		}
		ServerData.Instance.CreateAccount(kReq.UserName, kReq.Password);
		LoggerLib.Info("register " + kReq.UserName);
		kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_RltRegister, new MG_CL_RLT_RESISTER { UserName = kReq.UserName, Password = kReq.Password });
	}

	private void onReqLogin(Session kSession, MG_CL_REQ_LOGIN kReq)
	{
		if (!ServerData.Instance.m_kAccountDict.TryGetValue(kReq.UserName, out Account kAccount))
		{
			sendError(kSession, LoginError.LeUsernameNotFound);
			return;
		}
		if (kAccount.m_kPassword != kReq.Password)
		{
			sendError(kSession, LoginError.LePasswordWrong);
			return;
		}
		m_kSessionAccountDict[kSession.Id] = kAccount;
		LoggerLib.Info("login " + kReq.UserName);

		// Every gateway of the server list is offered; all of them lead to this one game gateway.
		MG_CL_RLT_LOGIN kRlt = new MG_CL_RLT_LOGIN();
		foreach (int iGatewayID in Config_GameServerList.Instance.m_kAllObject.Keys)
		{
			kRlt.GameGatewayInfoList.Add(new ST_GAME_GATEWAY_INFO { GatewayID = iGatewayID, ServerState = GAME_SERVER_STATE.GssFluent });
		}
		kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_RltLogin, kRlt);
	}

	private void onReqEnterGameServer(Session kSession, MG_CL_REQ_ENTER_GAMESERVER kReq)
	{
		if (!m_kSessionAccountDict.TryGetValue(kSession.Id, out Account kAccount))
		{
			sendError(kSession, LoginError.LeUnknown);
			return;
		}
		if (!Config_GameServerList.Instance.m_kAllObject.ContainsKey(kReq.GatewayID))
		{
			sendError(kSession, LoginError.LeGameServerNotStart);
			return;
		}
		Role kRole = kAccount.m_kRole;
		kRole.m_iSessionID = ServerData.Instance.NewSessionID();
		kSession.SendMessage((ushort)MessageID.LoginServer_2_Client_RltEnterGameServer, new MG_CL_RLT_ENTER_GAMESERVER
		{
			IP = "127.0.0.1",
			Port = m_iGamePort,
			SessionID = kRole.m_iSessionID,
			RoleID = kRole.m_iRoleID,
		});
	}
}
