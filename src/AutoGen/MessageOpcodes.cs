/*
 * Gives the incoming opcodes readable names in three enums: game-server results and notices used
 * by the handlers and the login dispatcher, further game-server replies, and login-server replies.
 * Every member takes its value from a MessageID constant instead of a literal, so a renumbering in
 * MessageID carries over here unchanged. Casting a member to its underlying integer gives the same
 * number that arrives on the wire. Two members given the same MessageID would become equal values
 * that a switch could not tell apart.
 */
namespace AutoGen
{
	/// <summary>
	/// The opcode names the handlers and the login dispatcher use; each value is the MessageID it names.
	/// </summary>
	public enum EGAME_SERVER_TO_CLIENT_MESSAGE_DEFINE
	{
		MESSAGE_MG_TO_CG_NOTIFY_GAME_SERVER_ERROR = MessageID.GameServer_2_Client_NotifyGameServerError,
		MESSAGE_MG_TO_CG_RLT_LOGIN = MessageID.GameServer_2_Client_RltLogin,
		MESSAGE_MG_TO_CG_RLT_HEART_BEAT = MessageID.GameServer_2_Client_RltHeartBeat,
		/// <summary>
		/// The member name says CREATE_ROLE while the MessageID it takes is RltCreatorRole;
		/// searches for either spelling need to look for both.
		/// </summary>
		MESSAGE_MG_TO_CG_RLT_CREATE_ROLE = MessageID.GameServer_2_Client_RltCreatorRole,
		MESSAGE_MG_TO_CG_RLT_RE_CONNECT = MessageID.GameServer_2_Client_RltReConnect,
		MESSAGE_MG_TO_CG_NOTIFY_ROLE_ASSET = MessageID.GameServer_2_Client_NotifyRoleAsset,
		MESSAGE_MG_TO_CG_NOTIFY_FIGHT_START = MessageID.GameServer_2_Client_NotifyFightStart,
		MESSAGE_MG_TO_CG_NOTIFY_NEXT_FIGHT_STATE = MessageID.GameServer_2_Client_NotifyEnterNextFightState,
		MESSAGE_MG_TO_CG_NOTIFY_UPDATE_SHOP_LIST = MessageID.GameServer_2_Client_NotifyUpdateShopList,
	}

	/// <summary>
	/// Further replies and notices from the game server, named without the long prefix; handlers
	/// switch on these names and not on raw numbers.
	/// </summary>
	public enum GameServer2Client
	{
		RltExitFight = MessageID.GameServer_2_Client_RltExitFight,
		NotifyExitFight = MessageID.GameServer_2_Client_NotifyExitFight,
		NotifyUserExitFight = MessageID.GameServer_2_Client_NotifyUserExitFight,
		NotifyFightReStart = MessageID.GameServer_2_Client_NotifyFightReStart,
		RltFightRecord = MessageID.GameServer_2_Client_RltFightRecord,
		RltChangeRoleName = MessageID.GameServer_2_Client_RltChangeRoleName,
		RltChangeCharacterID = MessageID.GameServer_2_Client_RltChangeCharacterID,
		RltChangeCharacterHeadIconID = MessageID.GameServer_2_Client_RltChangeCharacterHeadIconID,
		RltChangeCharacterFrameID = MessageID.GameServer_2_Client_RltChangeCharacterFrameID,
		RltChangeShowAchieveID = MessageID.GameServer_2_Client_RltChangeShowAchieveID,
		RltCompleteGuide = MessageID.GameServer_2_Client_RltCompleteGuide,
		RltAutoLineUp = MessageID.GameServer_2_Client_RltAutoLineUp,
		RltAutoOpenReport = MessageID.GameServer_2_Client_RltAutoOpenReport,
		/// <summary>
		/// The three ranking replies pair with the ranking request senders; for example, 1232 and
		/// 1233 are answered with RltWinningStreakRank and RltWinFirstRank.
		/// </summary>
		RltScoreRaceRank = MessageID.GameServer_2_Client_RltScoreRaceRank,
		RltWinningStreakRank = MessageID.GameServer_2_Client_RltWinningStreakRank,
		RltWinFirstRank = MessageID.GameServer_2_Client_RltWinFirstRank,
		RltUpdateSkillExp = MessageID.GameServer_2_Client_RltUpdateSkillExp,
		RltUpdateSkillLevel = MessageID.GameServer_2_Client_RltUpdateSkillLevel,
	}

	/// <summary>
	/// Replies and notices from the login server: the connect, login and register results, entry to
	/// a game server, gateway list changes and heartbeats.
	/// </summary>
	public enum OP_LOGIN_SERVER2CLIENT
	{
		NTF_LOGIN_SERVER_ERROR = MessageID.LoginServer_2_Client_NotifyLoginServerError,
		RLT_CONNECT = MessageID.LoginServer_2_Client_RltConnect,
		RLT_LOGIN = MessageID.LoginServer_2_Client_RltLogin,
		RLT_REGISTER = MessageID.LoginServer_2_Client_RltRegister,
		RLT_ENTER_GAMESERVER = MessageID.LoginServer_2_Client_RltEnterGameServer,
		NTF_GAMEGATE_WAY_CHANGE = MessageID.LoginServer_2_Client_NotifyGameGatewayChange,
		RLT_HEARTBEAT = MessageID.LoginServer_2_Client_RltHeartBeat,
	}
}
