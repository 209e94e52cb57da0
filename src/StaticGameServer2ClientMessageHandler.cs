/*
 * Routes each incoming message, keyed by its opcode, to the message class that reads and handles
 * it. A single shared instance is reached through Instance. Its OnReceive first turns the incoming
 * end index into a body length. It then builds a fresh message object for the matching opcode and
 * hands it the session, the raw buffer, the body's start and that length. The dispatcher keeps no
 * state between calls, so the order of incoming messages matters only to the handlers themselves.
 * An opcode with no case is logged with the session's UID and PlayerID, and that session is then
 * disconnected.
 */
using Common;
using AutoGen;


/// <summary>
/// Dispatches the game gateway's messages to their handlers, as StaticLoginServer2ClientMessageHandler
/// does for the login gateway.
/// </summary>
public class StaticGameServer2ClientMessageHandler
{
	/// <summary>
	/// Backing field for Instance. It stays null until the first read of Instance creates the
	/// object that every later read returns.
	/// </summary>
	private static StaticGameServer2ClientMessageHandler m_kInstance;
	/// <summary>
	/// Creates the handler lazily on first access and reuses it afterwards. The class holds no
	/// other fields, so every call through the instance behaves the same whichever object serves
	/// it.
	/// </summary>
	public static StaticGameServer2ClientMessageHandler Instance { get { return m_kInstance == null ? m_kInstance = new StaticGameServer2ClientMessageHandler() : m_kInstance; } }

	/// <summary>
	/// count arrives as the end index of the body and becomes its length after offset.
	/// </summary>
	public void OnReceive(ASession kSession, AppType kSourceAppType, AppType kTargetAppType, short kOpCode, byte[] messageBytes, int offset, int count)
	{
		// This must run before the switch, because every case passes the adjusted value on. Worked
		// example: a body that starts at offset 8 and ends at index 40 arrives as count 40. It
		// leaves this line as 32, the number of bytes each message's OnReceive reads starting at
		// offset.
		count -= offset;
		// kOpCode is a short, so each MessageID member is cast to short for the comparison. At
		// most one case runs, and a value that matches none goes to default.
		switch(kOpCode)
		{
			// Every case follows one pattern. A new message object is made for this call only, so
			// nothing parsed from one message carries into the next. Its OnReceive then reads the
			// body from messageBytes at offset for count bytes. The braces around each case give
			// the local kMessage its own scope, which lets every case reuse that name.
			case (short)MessageID.GameServer_2_Client_NotifyGameServerError:
			{
				GameServer2Client_NotifyGameServerError kMessage = new GameServer2Client_NotifyGameServerError();
				// The session is handed on unchanged, together with the raw buffer and the body
				// bounds. An exception thrown by the message's OnReceive is not caught here, so it
				// leaves this method and the break is never reached.
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltLogin:
			{
				GameServer2Client_RltLogin kMessage = new GameServer2Client_RltLogin();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltHeartBeat:
			{
				GameServer2Client_RltHeartBeat kMessage = new GameServer2Client_RltHeartBeat();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltCreatorRole:
			{
				GameServer2Client_RltCreatorRole kMessage = new GameServer2Client_RltCreatorRole();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltReConnect:
			{
				GameServer2Client_RltReConnect kMessage = new GameServer2Client_RltReConnect();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_NotifyRoleAsset:
			{
				GameServer2Client_NotifyRoleAsset kMessage = new GameServer2Client_NotifyRoleAsset();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			// The cases are independent constant matches, so their order has no effect on which
			// handler runs. Supporting another opcode means adding one more block of this same
			// shape before default. Without it, that opcode reaches default and drops the session.
			case (short)MessageID.GameServer_2_Client_RltReconnectFight:
			{
				GameServer2Client_RltReconnectFight kMessage = new GameServer2Client_RltReconnectFight();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltMatchingFight:
			{
				GameServer2Client_RltMatchingFight kMessage = new GameServer2Client_RltMatchingFight();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltCancelMatchingFight:
			{
				GameServer2Client_RltCancelMatchingFight kMessage = new GameServer2Client_RltCancelMatchingFight();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_NotifyFightStart:
			{
				GameServer2Client_NotifyFightStart kMessage = new GameServer2Client_NotifyFightStart();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_NotifyEnterNextFightState:
			{
				GameServer2Client_NotifyEnterNextFightState kMessage = new GameServer2Client_NotifyEnterNextFightState();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			// The blocks differ only in the message class they construct. A case whose class does
			// not match its opcode would still compile, but it would parse the body with the wrong
			// reader. Keep each MessageID member and its class paired by name as the existing
			// cases do.
			case (short)MessageID.GameServer_2_Client_NotifyUpdateShopList:
			{
				GameServer2Client_NotifyUpdateShopList kMessage = new GameServer2Client_NotifyUpdateShopList();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_NotifyEnhanceExp:
			{
				GameServer2Client_NotifyEnhanceExp kMessage = new GameServer2Client_NotifyEnhanceExp();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_NotifyPaySkillItem:
			{
				GameServer2Client_NotifyPaySkillItem kMessage = new GameServer2Client_NotifyPaySkillItem();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_NotifyUpdateSkillPos:
			{
				GameServer2Client_NotifyUpdateSkillPos kMessage = new GameServer2Client_NotifyUpdateSkillPos();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_NotifySellSkill:
			{
				GameServer2Client_NotifySellSkill kMessage = new GameServer2Client_NotifySellSkill();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_NotifySwitchLockShop:
			{
				GameServer2Client_NotifySwitchLockShop kMessage = new GameServer2Client_NotifySwitchLockShop();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_NotifyUserExitFight:
			{
				GameServer2Client_NotifyUserExitFight kMessage = new GameServer2Client_NotifyUserExitFight();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_NotifyExitFight:
			{
				GameServer2Client_NotifyExitFight kMessage = new GameServer2Client_NotifyExitFight();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltExitFight:
			{
				GameServer2Client_RltExitFight kMessage = new GameServer2Client_RltExitFight();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltPauseFight:
			{
				GameServer2Client_RltPauseFight kMessage = new GameServer2Client_RltPauseFight();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_NotifyFightReStart:
			{
				GameServer2Client_NotifyFightReStart kMessage = new GameServer2Client_NotifyFightReStart();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltFightRecord:
			{
				GameServer2Client_RltFightRecord kMessage = new GameServer2Client_RltFightRecord();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			// As with the cases above, no case checks count or offset before handing them on.
			// Whatever bounds the caller passed, minus the adjustment at the top, reach the
			// message unchanged.
			case (short)MessageID.GameServer_2_Client_RltChangeRoleName:
			{
				GameServer2Client_RltChangeRoleName kMessage = new GameServer2Client_RltChangeRoleName();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltChangeCharacterID:
			{
				GameServer2Client_RltChangeCharacterID kMessage = new GameServer2Client_RltChangeCharacterID();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltChangeCharacterHeadIconID:
			{
				GameServer2Client_RltChangeCharacterHeadIconID kMessage = new GameServer2Client_RltChangeCharacterHeadIconID();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltChangeCharacterFrameID:
			{
				GameServer2Client_RltChangeCharacterFrameID kMessage = new GameServer2Client_RltChangeCharacterFrameID();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltChangeShowAchieveID:
			{
				GameServer2Client_RltChangeShowAchieveID kMessage = new GameServer2Client_RltChangeShowAchieveID();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltCompleteGuide:
			{
				GameServer2Client_RltCompleteGuide kMessage = new GameServer2Client_RltCompleteGuide();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltAutoLineUp:
			{
				GameServer2Client_RltAutoLineUp kMessage = new GameServer2Client_RltAutoLineUp();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltAutoOpenReport:
			{
				GameServer2Client_RltAutoOpenReport kMessage = new GameServer2Client_RltAutoOpenReport();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltChangeAutoResolveLotterySkill:
			{
				GameServer2Client_RltChangeAutoResolveLotterySkill kMessage = new GameServer2Client_RltChangeAutoResolveLotterySkill();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltScoreRaceRank:
			{
				GameServer2Client_RltScoreRaceRank kMessage = new GameServer2Client_RltScoreRaceRank();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltWinningStreakRank:
			{
				GameServer2Client_RltWinningStreakRank kMessage = new GameServer2Client_RltWinningStreakRank();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltWinFirstRank:
			{
				GameServer2Client_RltWinFirstRank kMessage = new GameServer2Client_RltWinFirstRank();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltUpdateSkillExp:
			{
				GameServer2Client_RltUpdateSkillExp kMessage = new GameServer2Client_RltUpdateSkillExp();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltUpdateSkillLevel:
			{
				GameServer2Client_RltUpdateSkillLevel kMessage = new GameServer2Client_RltUpdateSkillLevel();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			// The MessageID member and the class name use the same spelling, and the case must
			// keep them identical for the code to compile.
			case (short)MessageID.GameServer_2_Client_RltUpdateSKillStage:
			{
				GameServer2Client_RltUpdateSKillStage kMessage = new GameServer2Client_RltUpdateSKillStage();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltDecomposeSkill:
			{
				GameServer2Client_RltDecomposeSkill kMessage = new GameServer2Client_RltDecomposeSkill();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltResolveSkill:
			{
				GameServer2Client_RltResolveSkill kMessage = new GameServer2Client_RltResolveSkill();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltLockSkill:
			{
				GameServer2Client_RltLockSkill kMessage = new GameServer2Client_RltLockSkill();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltLotteryDrawSkill:
			{
				GameServer2Client_RltLotteryDrawSkill kMessage = new GameServer2Client_RltLotteryDrawSkill();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltBuyGold:
			{
				GameServer2Client_RltBuyGold kMessage = new GameServer2Client_RltBuyGold();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			case (short)MessageID.GameServer_2_Client_RltBuyDiamond:
			{
				GameServer2Client_RltBuyDiamond kMessage = new GameServer2Client_RltBuyDiamond();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			// This is the last listed opcode. Any value not matched by this point, including a
			// MessageID member that was never given a case, goes to default.
			case (short)MessageID.GameServer_2_Client_RltAcceptAchieveReward:
			{
				GameServer2Client_RltAcceptAchieveReward kMessage = new GameServer2Client_RltAcceptAchieveReward();
				kMessage.OnReceive(kSession, messageBytes, offset, count);
				break;
			}
			// Reached for any opcode not listed above. No message object is created, so none of
			// messageBytes is read.
			default:
				// The log line names the opcode and the session's UID and PlayerID, so the session
				// can be traced after it is dropped. It reads both values from kSession, so it
				// needs a non-null session, as the cases above do when they pass it on.
				LoggerLib.Error("Logic Error! OpCode: " + kOpCode + " UID:" + kSession.UID + " PlayerID: " + kSession.PlayerID);
				// One unrecognized opcode ends the whole session rather than being skipped. The
				// break that follows only leaves the switch, and OnReceive then returns.
				kSession.Disconnect();
				break;
		}
	}
}
