/*
 * Turns server-to-client messages about skills, gold, diamonds, achievements, login and heartbeats
 * into local state changes and events, and defines the client-to-game-server request senders. Each
 * handler's OnReceive parses its protobuf message from a slice of the received buffer into
 * m_kMessage. If the parse yields null it logs an error; otherwise it calls run, which reads that
 * field. Handlers update the shared UserManager.Instance.m_kUserAsset through helper classes and
 * some also broadcast events through EventLib. Each sender fills its public m_kMessage, if it has
 * one, and calls one of three Send overloads, which check the session before writing the message
 * type and payload.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using Common;
using Protocol;
using System.Linq;

namespace AutoGen {
/// <summary>
/// Applies the server's skill stage update result to the local user asset, passing both the
/// upgraded skill's logic id and the material skill's logic id.
/// </summary>
[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1213)]
public class GameServer2Client_RltUpdateSKillStage:IMessageHandler {
	/// <summary>
	/// Only a placeholder until the first receive; OnReceive replaces it with the parsed message
	/// before run reads it.
	/// </summary>
	private MG_CG_RLT_UPDATE_SKILL_STAGE m_kMessage = new MG_CG_RLT_UPDATE_SKILL_STAGE();
	private void run(ASession kSession)
	{
		SkillItemsHelper.ExcuteUpdateSkillItemStage(UserManager.Instance.m_kUserAsset, m_kMessage.SkillLogicID, m_kMessage.MatSkillLogicID);
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		// Parses only bytes offset through offset+count-1 of the buffer, so the caller can pass a
		// larger shared receive buffer.
		m_kMessage = Protocol.MG_CG_RLT_UPDATE_SKILL_STAGE.Parser.ParseFrom(messageBytes, offset, count);
		// A null result stops here after logging, so run never sees an unparsed message.
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Applies a decompose result to the local asset using only the skill's logic id.
/// </summary>
[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1214)]
public class GameServer2Client_RltDecomposeSkill:IMessageHandler {
	private MG_CG_RLT_DECOMPOSE_SKILL m_kMessage = new MG_CG_RLT_DECOMPOSE_SKILL();
	private void run(ASession kSession)
	{
		SkillItemsHelper.ExcuteDecomposeSkillItem(UserManager.Instance.m_kUserAsset, m_kMessage.SkillLogicID);
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CG_RLT_DECOMPOSE_SKILL.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1225)]
public class GameServer2Client_RltResolveSkill:IMessageHandler {
	private MG_CG_RLT_RESOLVE_SKILL m_kMessage = new MG_CG_RLT_RESOLVE_SKILL();
	private void run(ASession kSession)
	{
		// The asset is updated before the broadcast, so listeners of RltResolveSkills read
		// already-changed asset data along with the raw message.
		SkillItemsHelper.ExcuteResolveSkillItem(UserManager.Instance.m_kUserAsset, m_kMessage.SkillLogicID, m_kMessage.AutoResolveType);
		EventLib.Broadcast(UserHelper_Event.RltResolveSkills, new object[] {m_kMessage});
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CG_RLT_RESOLVE_SKILL.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Mirrors the server's lock or unlock of one skill item into the local asset; the lock flag is
/// later read by the auto-resolve step of the lottery handler.
/// </summary>
[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1239)]
public class GameServer2Client_RltLockSkill:IMessageHandler {
	private MG_CG_RLT_LOCK_SKILL m_kMessage = new MG_CG_RLT_LOCK_SKILL();
	private void run(ASession kSession)
	{
		SkillItemsHelper.ExcuteLockSkillItem(UserManager.Instance.m_kUserAsset, m_kMessage.SkillLogicID, m_kMessage.IsLock);
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CG_RLT_LOCK_SKILL.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1215)]
public class GameServer2Client_RltLotteryDrawSkill:IMessageHandler {
	private MG_CG_RLT_LOTTERY_DRAW_SKILL m_kMessage = new MG_CG_RLT_LOTTERY_DRAW_SKILL();
	private void run(ASession kSession)
	{
		// Collects only the items the local draw actually produced, so the list can be shorter
		// than the requested count.
		System.Collections.Generic.List<ST_ROLE_SKILL_ITEM> lotteryItemList = new List<ST_ROLE_SKILL_ITEM>();
		// Runs once per requested draw. With Count 3 and one draw returning null, the list ends
		// with 2 items.
		for (int i = 0; i < m_kMessage.Count;i++ )
		{
			// Every iteration passes the full Count, not 1 or the loop index, together with the
			// pool's config id.
			var item = LotterySkillPool.ExcuteLotteyDraw(UserManager.Instance.m_kUserAsset, m_kMessage.ConfigID, m_kMessage.Count);
			if (null != item)
			{
				lotteryItemList.Add(item);
			}
		}
		
		// Listeners receive the complete drawn list before auto-resolve runs, so it includes items
		// that the block below may resolve straight away.
		EventLib.Broadcast(UserHelper_Event.RltLotteryDrawSkill, new object[] { m_kMessage.ConfigID, lotteryItemList });

		// Auto-resolve runs only when the user's setting enables it; otherwise every drawn item is
		// kept.
		if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoResolve)
		{
			//分解列表
			foreach (var item in lotteryItemList)
			{
				// Locked items are never auto-resolved.
				if (item.IsLock)
				{
					continue;
				}
				var lotteryInfo = Config_Skill.Instance.Get(item.ConfigID);
				// A missing skill config returns from run entirely, so items later in the list are
				// left unresolved as well.
				if (null == lotteryInfo)
				{
					LoggerLib.Error(string.Format("配置错误 Config_Skill{0}", item.ConfigID));
					return;
				}

				// The configured quality is cast to the enum so it can be compared against the
				// user's auto-resolve threshold.
				var qualityType = (FIGHT_SKILL_QUALITY)lotteryInfo.iQuality;
				//稀有道具不能分解
				if (qualityType > (FIGHT_SKILL_QUALITY)UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.UserSetting.AutoResolveLotterySkill)
				{
					continue;
				}

				// The check runs before the resolve, so an item the check rejects is left in the
				// asset unchanged.
				if (SkillItemsHelper.CheckResolveSkillItem(UserManager.Instance.m_kUserAsset, item.LogicID, -1, 1))
				{
					SkillItemsHelper.ExcuteResolveSkillItem(UserManager.Instance.m_kUserAsset, item, -1);
				}
			}
		}
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CG_RLT_LOTTERY_DRAW_SKILL.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1217)]
public class GameServer2Client_RltChangeAutoResolveLotterySkill:IMessageHandler {
	private MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL m_kMessage = new MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL();
	private void run(ASession kSession)
	{
		// Stores the server-confirmed auto-resolve flag, quality threshold and resolve type; the
		// lottery handler reads the flag and threshold on later draws.
		UserHelper.ExcuteAutoResolveLotterySkill(UserManager.Instance.m_kUserAsset, m_kMessage.IsAutoResolve, m_kMessage.AutoResolveLotterySkill, m_kMessage.AutoResolveType);
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1220)]
public class GameServer2Client_RltBuyGold:IMessageHandler {
	private MG_CG_RLT_BUY_GOLD m_kMessage = new MG_CG_RLT_BUY_GOLD();
	private void run(ASession kSession)
	{
		// Adds the purchased amount to the gold asset item; ItemCount is added, not assigned.
		AssetItemsHelper.ExcuteAddAssetItemCount(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iGold, m_kMessage.ItemCount);
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CG_RLT_BUY_GOLD.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1221)]
public class GameServer2Client_RltBuyDiamond:IMessageHandler {
	private MG_CG_RLT_BUY_DIAMOND m_kMessage = new MG_CG_RLT_BUY_DIAMOND();
	private void run(ASession kSession)
	{
		// Same as the gold purchase, but credits the diamond asset item.
		AssetItemsHelper.ExcuteAddAssetItemCount(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iDiamond, m_kMessage.ItemCount);
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CG_RLT_BUY_DIAMOND.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1227)]
public class GameServer2Client_RltAcceptAchieveReward:IMessageHandler {
	private MG_CG_RLT_ACCEPT_ACHIEVEREWARD m_kMessage = new MG_CG_RLT_ACCEPT_ACHIEVEREWARD();
	private void run(ASession kSession)
	{
		// Marks the listed achievements as accepted in the local asset before the event fires, so
		// UI listeners see the updated state.
		AchievementHelper.ExcuteAcceptAchievement(UserManager.Instance.m_kUserAsset, m_kMessage.AchieveList);
		EventLib.Broadcast(AchievementHelper_Event.RltAcceptAchieveReward, new object[] {m_kMessage});
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CG_RLT_ACCEPT_ACHIEVEREWARD.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
[MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 1118)]
public class LoginServer2Client_NotifyLoginServerError:IMessageHandler {
	private MG_CL_NOTIFY_LOGIN_SERVER_ERROR m_kMessage = new MG_CL_NOTIFY_LOGIN_SERVER_ERROR();
	private void run(ASession kSession)
	{
		// Shows the login server's error code to the player through the tips manager; no other
		// state changes.
		LogTipsManager.Instance.AddTipsContent(m_kMessage.ErrorCode);
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CL_NOTIFY_LOGIN_SERVER_ERROR.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
[MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 5)]
public class LoginServer2Client_RltLogin:IMessageHandler {
	private MG_CL_RLT_LOGIN m_kMessage = new MG_CL_RLT_LOGIN();
	private void run(ASession kSession)
	{
		// Only rebroadcasts the login result; all handling happens in the GameManager listeners.
		EventLib.Broadcast(GameManager_Event.LoginServer2Client_RltLogin, new object[] {m_kMessage});
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CL_RLT_LOGIN.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
[MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 1126)]
public class LoginServer2Client_RltRegister:IMessageHandler {
	private MG_CL_RLT_RESISTER m_kMessage = new MG_CL_RLT_RESISTER();
	private void run(ASession kSession)
	{
		// Listeners are notified of the registration result first, and then the client logs in on
		// the same session with the credentials echoed back in the reply.
		EventLib.Broadcast(GameManager_Event.LoginServer2Client_RltRegister, new object[] {m_kMessage});
		var msg = new Client2LoginServer_ReqLogin_Sender();
		msg.m_kMessage.UserName = m_kMessage.UserName;
		msg.m_kMessage.Password = m_kMessage.Password;
		// The login request is always sent as a username account, whatever kind of account was
		// registered.
		msg.m_kMessage.AccountType = ACCOUNT_TYPE.AtUsername;
		// Uses the session the reply arrived on, so the login goes to the login server that
		// confirmed the registration.
		msg.Send(kSession);
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CL_RLT_RESISTER.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
[MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 209)]
public class LoginServer2Client_RltEnterGameServer:IMessageHandler {
	private MG_CL_RLT_ENTER_GAMESERVER m_kMessage = new MG_CL_RLT_ENTER_GAMESERVER();
	private void run(ASession kSession)
	{
		// The gateway address, session id and role id all come from the login server's reply;
		// NetManager opens the game gateway connection with them.
		NetManager.Instance.ConnectGameGateway(m_kMessage.IP, m_kMessage.Port, m_kMessage.SessionID, m_kMessage.RoleID);
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CL_RLT_ENTER_GAMESERVER.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Carries no payload: the body bytes are ignored and run does nothing.
/// </summary>
[MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 1087)]
public class LoginServer2Client_RltConnect:IMessageHandler {
	
	private void run(ASession kSession)
	{
		
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
[MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 1076)]
public class LoginServer2Client_NotifyGameGatewayChange:IMessageHandler {
	private MG_CL_NOTIFY_GAMEGATEWAY_CHANGE m_kMessage = new MG_CL_NOTIFY_GAMEGATEWAY_CHANGE();
	/// <summary>
	/// The message is parsed and kept in m_kMessage, but run reads none of its fields.
	/// </summary>
	private void run(ASession kSession)
	{
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		m_kMessage = Protocol.MG_CL_NOTIFY_GAMEGATEWAY_CHANGE.Parser.ParseFrom(messageBytes, offset, count);
		if (null == m_kMessage)
		{
			LoggerLib.Error("Logic Error!");
			return;
		}
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Has no payload to parse; only the arrival time of the reply matters.
/// </summary>
[MessageHandler(AppType.AT_LoginServer, AppType.AT_Client, 1134)]
public class LoginServer2Client_RltHeartBeat:IMessageHandler {
	
	private void run(ASession kSession)
	{
		// Both values are set to the same current tick, so the heartbeat reply time is recorded in
		// two places.
		NetManager.Instance.NetWorkDelay = TimerManager.Instance.Tick;
		UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime = TimerManager.Instance.Tick;
	}
	public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
	{
		
		run(kSession);
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Sends the game-server login request. Of the three Send overloads, the one given a
/// Func&lt;ASession&gt; calls it with no arguments, the one given a Func&lt;Int64, ASession&gt;
/// looks the session up by m_kSessionID, and the third takes the session directly.
/// </summary>
[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
public class Client2GameServer_ReqLogin_Sender:IMessageSender {
	/// <summary>
	/// Static and public, so the id is shared by every instance of this sender and changing it
	/// affects all of them.
	/// </summary>
	public static ushort m_kMessageType = 8;
	public Protocol.MG_CG_REQ_LOGIN m_kMessage = new Protocol.MG_CG_REQ_LOGIN();
	/// <summary>
	/// Read only by the Func&lt;Int64, ASession&gt; overload; zero or a negative value makes that
	/// overload send nothing.
	/// </summary>
	public Int64 m_kSessionID = 0;
	public override void Send(Func<ASession> kFunc)
	{
		// The factory is called on every send, so each send can pick up a different current
		// session.
		ASession session = kFunc();
		if (null == session)
		{
			return;
		}
		// A session that exists but reports itself invalid is skipped silently, with no log and no
		// retry.
		if ( false == session.IsValid())
		{
			return;
		}
		{
			// Callers may replace the public payload; a null payload means nothing is sent.
			if(null == m_kMessage)
				return;
			session.SendMessage(m_kMessageType, m_kMessage);
		}
	}
	public override void Send(Func<Int64, ASession> kFunc)
	{
		// Checked before the lookup, so the lookup function is never called with an unset id.
		if ( 0 >= m_kSessionID)
		{
			return;
		}
		ASession session = kFunc(m_kSessionID);
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			if(null == m_kMessage)
				return;
			session.SendMessage(m_kMessageType, m_kMessage);
		}
	}
	/// <summary>
	/// Takes the session directly and runs the same null, validity and payload checks as the other
	/// two overloads.
	/// </summary>
	public override void Send(ASession kSession)
	{
		if (null == kSession)
		{
			return;
		}
		if ( false == kSession.IsValid())
		{
			return;
		}
		{
			if(null == m_kMessage)
				return;
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Sends the game-server heartbeat request, which has no body; the reply handler above records its
/// arrival tick.
/// </summary>
[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
public class Client2GameServer_ReqHeartBeat_Sender:IMessageSender {
	public static ushort m_kMessageType = 1131;
	public Int64 m_kSessionID = 0;
	public override void Send(Func<ASession> kFunc)
	{
		ASession session = kFunc();
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			
			// The overload without a payload writes only the message type id.
			session.SendMessage(m_kMessageType);
		}
	}
	public override void Send(Func<Int64, ASession> kFunc)
	{
		if ( 0 >= m_kSessionID)
		{
			return;
		}
		ASession session = kFunc(m_kSessionID);
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			
			session.SendMessage(m_kMessageType);
		}
	}
	public override void Send(ASession kSession)
	{
		if (null == kSession)
		{
			return;
		}
		if ( false == kSession.IsValid())
		{
			return;
		}
		{
			
			kSession.SendMessage(m_kMessageType);
		}
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Sends the role creation request; callers fill the role fields in m_kMessage before calling Send.
/// </summary>
[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
public class Client2GameServer_ReqCreatorRole_Sender:IMessageSender {
	public static ushort m_kMessageType = 1137;
	public Protocol.MG_CG_REQ_CREATOR_ROLE m_kMessage = new Protocol.MG_CG_REQ_CREATOR_ROLE();
	public Int64 m_kSessionID = 0;
	public override void Send(Func<ASession> kFunc)
	{
		ASession session = kFunc();
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			if(null == m_kMessage)
				return;
			session.SendMessage(m_kMessageType, m_kMessage);
		}
	}
	public override void Send(Func<Int64, ASession> kFunc)
	{
		if ( 0 >= m_kSessionID)
		{
			return;
		}
		ASession session = kFunc(m_kSessionID);
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			if(null == m_kMessage)
				return;
			session.SendMessage(m_kMessageType, m_kMessage);
		}
	}
	public override void Send(ASession kSession)
	{
		if (null == kSession)
		{
			return;
		}
		if ( false == kSession.IsValid())
		{
			return;
		}
		{
			if(null == m_kMessage)
				return;
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Sends the reconnect request with its payload, using the same three session paths and checks as
/// the login sender.
/// </summary>
[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
public class Client2GameServer_ReqReConnect_Sender:IMessageSender {
	public static ushort m_kMessageType = 1203;
	public Protocol.MG_CG_REQ_RE_CONNECT m_kMessage = new Protocol.MG_CG_REQ_RE_CONNECT();
	public Int64 m_kSessionID = 0;
	public override void Send(Func<ASession> kFunc)
	{
		ASession session = kFunc();
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			if(null == m_kMessage)
				return;
			session.SendMessage(m_kMessageType, m_kMessage);
		}
	}
	public override void Send(Func<Int64, ASession> kFunc)
	{
		if ( 0 >= m_kSessionID)
		{
			return;
		}
		ASession session = kFunc(m_kSessionID);
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			if(null == m_kMessage)
				return;
			session.SendMessage(m_kMessageType, m_kMessage);
		}
	}
	public override void Send(ASession kSession)
	{
		if (null == kSession)
		{
			return;
		}
		if ( false == kSession.IsValid())
		{
			return;
		}
		{
			if(null == m_kMessage)
				return;
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Sends the request to reconnect to a fight. It has no payload, so only the type id goes out.
/// </summary>
[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
public class Client2GameServer_ReqReconnectFight_Sender:IMessageSender {
	public static ushort m_kMessageType = 1195;
	public Int64 m_kSessionID = 0;
	public override void Send(Func<ASession> kFunc)
	{
		ASession session = kFunc();
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			
			session.SendMessage(m_kMessageType);
		}
	}
	public override void Send(Func<Int64, ASession> kFunc)
	{
		if ( 0 >= m_kSessionID)
		{
			return;
		}
		ASession session = kFunc(m_kSessionID);
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			
			session.SendMessage(m_kMessageType);
		}
	}
	public override void Send(ASession kSession)
	{
		if (null == kSession)
		{
			return;
		}
		if ( false == kSession.IsValid())
		{
			return;
		}
		{
			
			kSession.SendMessage(m_kMessageType);
		}
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Sends the fight matching request; the matching parameters go in m_kMessage.
/// </summary>
[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
public class Client2GameServer_ReqMatchingFight_Sender:IMessageSender {
	public static ushort m_kMessageType = 1165;
	public Protocol.MG_CG_REQ_MATCHING_FIGHT m_kMessage = new Protocol.MG_CG_REQ_MATCHING_FIGHT();
	public Int64 m_kSessionID = 0;
	public override void Send(Func<ASession> kFunc)
	{
		ASession session = kFunc();
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			if(null == m_kMessage)
				return;
			session.SendMessage(m_kMessageType, m_kMessage);
		}
	}
	public override void Send(Func<Int64, ASession> kFunc)
	{
		if ( 0 >= m_kSessionID)
		{
			return;
		}
		ASession session = kFunc(m_kSessionID);
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			if(null == m_kMessage)
				return;
			session.SendMessage(m_kMessageType, m_kMessage);
		}
	}
	public override void Send(ASession kSession)
	{
		if (null == kSession)
		{
			return;
		}
		if ( false == kSession.IsValid())
		{
			return;
		}
		{
			if(null == m_kMessage)
				return;
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Cancels a pending fight match with a body-less message of its own type id.
/// </summary>
[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
public class Client2GameServer_ReqCancelMatchingFight_Sender:IMessageSender {
	public static ushort m_kMessageType = 1166;
	public Int64 m_kSessionID = 0;
	public override void Send(Func<ASession> kFunc)
	{
		ASession session = kFunc();
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			
			session.SendMessage(m_kMessageType);
		}
	}
	public override void Send(Func<Int64, ASession> kFunc)
	{
		if ( 0 >= m_kSessionID)
		{
			return;
		}
		ASession session = kFunc(m_kSessionID);
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			
			session.SendMessage(m_kMessageType);
		}
	}
	public override void Send(ASession kSession)
	{
		if (null == kSession)
		{
			return;
		}
		if ( false == kSession.IsValid())
		{
			return;
		}
		{
			
			kSession.SendMessage(m_kMessageType);
		}
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Tells the game server that fight loading has finished, with no payload.
/// </summary>
[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
public class Client2GameServer_ReqFightLoaded_Sender:IMessageSender {
	public static ushort m_kMessageType = 1190;
	public Int64 m_kSessionID = 0;
	public override void Send(Func<ASession> kFunc)
	{
		ASession session = kFunc();
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			
			session.SendMessage(m_kMessageType);
		}
	}
	public override void Send(Func<Int64, ASession> kFunc)
	{
		if ( 0 >= m_kSessionID)
		{
			return;
		}
		ASession session = kFunc(m_kSessionID);
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			
			session.SendMessage(m_kMessageType);
		}
	}
	public override void Send(ASession kSession)
	{
		if (null == kSession)
		{
			return;
		}
		if ( false == kSession.IsValid())
		{
			return;
		}
		{
			
			kSession.SendMessage(m_kMessageType);
		}
	}
};
} //namespace AutoGen
namespace AutoGen {
/// <summary>
/// Asks the game server for a new shop list. The request has no body, so none of the Send overloads
/// checks a payload.
/// </summary>
[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
public class Client2GameServer_ReqUpdateShopList_Sender:IMessageSender {
	/// <summary>
	/// Shared by all instances, like the other senders' type ids.
	/// </summary>
	public static ushort m_kMessageType = 1157;
	public Int64 m_kSessionID = 0;
	public override void Send(Func<ASession> kFunc)
	{
		ASession session = kFunc();
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			
			session.SendMessage(m_kMessageType);
		}
	}
	public override void Send(Func<Int64, ASession> kFunc)
	{
		// As in every sender here, a non-positive session id stops the lookup-based send before
		// any session is fetched.
		if ( 0 >= m_kSessionID)
		{
			return;
		}
		ASession session = kFunc(m_kSessionID);
		if (null == session)
		{
			return;
		}
		if ( false == session.IsValid())
		{
			return;
		}
		{
			
			session.SendMessage(m_kMessageType);
		}
	}
	public override void Send(ASession kSession)
	{
		if (null == kSession)
		{
			return;
		}
		if ( false == kSession.IsValid())
		{
			return;
		}
		{
			
			kSession.SendMessage(m_kMessageType);
		}
	}
};
} //namespace AutoGen
