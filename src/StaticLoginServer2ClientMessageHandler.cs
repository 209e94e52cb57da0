/*
 * Dispatches login-server messages to per-opcode message classes. The login gateway Network in
 * NetManager passes received bytes to OnReceive, which builds the message type matching the opcode
 * and hands it the bytes to decode. Unknown opcodes end the session.
 */
using System.Net.Sockets;
using Common;
using Protocol;
using AutoGen;


/// <summary>
/// 
///  消息处理器定义
/// 
/// </summary>
public  class StaticLoginServer2ClientMessageHandler
{
	/// <summary>
	/// 实例属性
	/// </summary>
	private static StaticLoginServer2ClientMessageHandler m_kInstance;                   // 类实例
    /// <summary>
    /// Created on first access; NetManager passes its OnReceive to the login gateway connection.
    /// </summary>
    public static StaticLoginServer2ClientMessageHandler Instance                        { get { return m_kInstance == null ? m_kInstance = new StaticLoginServer2ClientMessageHandler() : m_kInstance; } }

	/// <summary>
	/// 功能 : 接收网络消息
	/// </summary>
	public void OnReceive(ASession kSession, AppType kSourceAppType, AppType kTargetAppType, short kOpCode, byte[] messageBytes, int offset, int count)
	{
		// Turns count into a length by subtracting the offset: with offset 4 and count 20, the
		// message gets 16 bytes.
		count -= offset;
		// Each case creates a fresh message object per packet.
		switch(kOpCode)
		{
			case (short)OP_LOGIN_SERVER2CLIENT.NTF_LOGIN_SERVER_ERROR:
			{
				LoginServer2Client_NotifyLoginServerError kMessage = new LoginServer2Client_NotifyLoginServerError();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)OP_LOGIN_SERVER2CLIENT.RLT_CONNECT:
			{
				LoginServer2Client_RltConnect kMessage = new LoginServer2Client_RltConnect();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)OP_LOGIN_SERVER2CLIENT.RLT_LOGIN:
			{
				LoginServer2Client_RltLogin kMessage = new LoginServer2Client_RltLogin();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)OP_LOGIN_SERVER2CLIENT.RLT_REGISTER:
			{
				LoginServer2Client_RltRegister kMessage = new LoginServer2Client_RltRegister();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)OP_LOGIN_SERVER2CLIENT.RLT_ENTER_GAMESERVER:
			{
				LoginServer2Client_RltEnterGameServer kMessage = new LoginServer2Client_RltEnterGameServer();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)OP_LOGIN_SERVER2CLIENT.NTF_GAMEGATE_WAY_CHANGE:
			{
				LoginServer2Client_NotifyGameGatewayChange kMessage = new LoginServer2Client_NotifyGameGatewayChange();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)OP_LOGIN_SERVER2CLIENT.RLT_HEARTBEAT:
			{
				LoginServer2Client_RltHeartBeat kMessage = new LoginServer2Client_RltHeartBeat();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			default:
				// An opcode outside this set is logged with the session's UID and PlayerID, and
				// the session is disconnected.
				LoggerLib.Error("Logic Error! OpCode: " + kOpCode + " UID:" + kSession.UID + " PlayerID: " + kSession.PlayerID);
				kSession.Disconnect();
				break;
		}
	}
}
