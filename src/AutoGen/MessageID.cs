/*
 * Gives a fixed integer ID to each message passed between the client, login server, game server,
 * their gateways and the DB cache server. Each name reads sender_2_receiver_kind: Req is a
 * request, Rlt a reply and Notify a message the receiver did not ask for. Every member has an
 * explicit value, so members can be regrouped without changing any number. Changing a value
 * changes the ID carried for that message. For example, (MessageID)1131 yields
 * Client_2_GameServer_ReqHeartBeat, and casting that member back to int gives 1131.
 */
namespace AutoGen
{
    /// <summary>
    /// The underlying type is the default int, and no two members here share a value. Keep new
    /// values distinct: members with equal values are the same value at run time, so ToString and a
    /// switch could not tell them apart.
    /// </summary>
    public enum MessageID
    {
        /// <summary>
        /// Client-to-game-server requests. Most are answered by the Rlt member with the same
        /// suffix, often one or two values higher (ReqHeartBeat 1131, RltHeartBeat 1132). In-fight
        /// actions such as ReqUpdateShopList (1157) match by name only a Notify member, here
        /// NotifyUpdateShopList (1161).
        /// </summary>
        Client_2_GameServer_ReqLogin = 8,
        Client_2_GameServer_ReqHeartBeat = 1131,
        Client_2_GameServer_ReqCreatorRole = 1137,
        Client_2_GameServer_ReqReConnect = 1203,
        Client_2_GameServer_ReqReconnectFight = 1195,
        Client_2_GameServer_ReqMatchingFight = 1165,
        Client_2_GameServer_ReqCancelMatchingFight = 1166,
        Client_2_GameServer_ReqFightLoaded = 1190,
        Client_2_GameServer_ReqUpdateShopList = 1157,
        Client_2_GameServer_ReqEnhanceExp = 1143,
        Client_2_GameServer_ReqPaySkillItem = 1158,
        Client_2_GameServer_ReqUpdateSkillPos = 1159,
        Client_2_GameServer_ReqSellSkill = 1160,
        Client_2_GameServer_ReqSwitchLockShop = 1147,
        Client_2_GameServer_ReqExitFight = 1167,
        Client_2_GameServer_ReqPauseFight = 1230,
        Client_2_GameServer_ReqFightRecord = 1179,
        Client_2_GameServer_ReqChangeRoleName = 1185,
        Client_2_GameServer_ReqChangeCharacterID = 1186,
        Client_2_GameServer_ReqChangeCharacterHeadIconID = 1191,
        Client_2_GameServer_ReqChangeCharacterFrameID = 1192,
        Client_2_GameServer_ReqChangeShowAchieveID = 1236,
        Client_2_GameServer_ReqCompleteGuide = 1197,
        Client_2_GameServer_ReqAutoLineUp = 1199,
        Client_2_GameServer_ReqAutoOpenReport = 1200,
        Client_2_GameServer_ReqChangeAutoResolveLotterySkill = 1216,
        Client_2_GameServer_ReqScoreRaceRank = 1205,
        Client_2_GameServer_ReqWinningStreakRank = 1232,
        Client_2_GameServer_ReqWinFirstRank = 1233,
        Client_2_GameServer_ReqUpdateSkillExp = 1208,
        Client_2_GameServer_ReqUpdateSkillLevel = 1222,
        Client_2_GameServer_ReqUpdateSKillStage = 1209,
        Client_2_GameServer_ReqDecomposeSkill = 1210,
        Client_2_GameServer_ReqResolveSkill = 1224,
        Client_2_GameServer_ReqLockSkill = 1238,
        Client_2_GameServer_ReqLotteryDrawSkill = 1211,
        Client_2_GameServer_ReqBuyGold = 1218,
        Client_2_GameServer_ReqBuyDiamond = 1219,
        Client_2_GameServer_ReqAcceptAchieveReward = 1226,
        /// <summary>
        /// Game-server-to-client traffic, where error and state pushes such as NotifyRoleAsset sit
        /// among the Rlt replies.
        /// </summary>
        GameServer_2_Client_NotifyGameServerError = 1141,
        /// <summary>
        /// RltLogin is 10 and answers ReqLogin 8, an ID pair separate from the login server's
        /// ReqLogin 2 and RltLogin 5.
        /// </summary>
        GameServer_2_Client_RltLogin = 10,
        GameServer_2_Client_RltHeartBeat = 1132,
        GameServer_2_Client_RltCreatorRole = 1139,
        GameServer_2_Client_RltReConnect = 1204,
        GameServer_2_Client_NotifyRoleAsset = 1140,
        GameServer_2_Client_RltReconnectFight = 1196,
        GameServer_2_Client_RltMatchingFight = 1168,
        GameServer_2_Client_RltCancelMatchingFight = 1169,
        GameServer_2_Client_NotifyFightStart = 1154,
        GameServer_2_Client_NotifyEnterNextFightState = 1156,
        GameServer_2_Client_NotifyUpdateShopList = 1161,
        GameServer_2_Client_NotifyEnhanceExp = 1149,
        GameServer_2_Client_NotifyPaySkillItem = 1162,
        GameServer_2_Client_NotifyUpdateSkillPos = 1163,
        GameServer_2_Client_NotifySellSkill = 1164,
        GameServer_2_Client_NotifySwitchLockShop = 1153,
        /// <summary>
        /// Leaving a fight uses three distinct IDs, NotifyUserExitFight 1173, NotifyExitFight 1171
        /// and RltExitFight 1170, and each must be handled on its own.
        /// </summary>
        GameServer_2_Client_NotifyUserExitFight = 1173,
        GameServer_2_Client_NotifyExitFight = 1171,
        GameServer_2_Client_RltExitFight = 1170,
        GameServer_2_Client_RltPauseFight = 1231,
        GameServer_2_Client_NotifyFightReStart = 1172,
        GameServer_2_Client_RltFightRecord = 1180,
        GameServer_2_Client_RltChangeRoleName = 1187,
        GameServer_2_Client_RltChangeCharacterID = 1188,
        GameServer_2_Client_RltChangeCharacterHeadIconID = 1193,
        GameServer_2_Client_RltChangeCharacterFrameID = 1194,
        GameServer_2_Client_RltChangeShowAchieveID = 1237,
        GameServer_2_Client_RltCompleteGuide = 1198,
        GameServer_2_Client_RltAutoLineUp = 1201,
        GameServer_2_Client_RltAutoOpenReport = 1202,
        GameServer_2_Client_RltChangeAutoResolveLotterySkill = 1217,
        GameServer_2_Client_RltScoreRaceRank = 1206,
        GameServer_2_Client_RltWinningStreakRank = 1234,
        GameServer_2_Client_RltWinFirstRank = 1235,
        GameServer_2_Client_RltUpdateSkillExp = 1212,
        GameServer_2_Client_RltUpdateSkillLevel = 1223,
        GameServer_2_Client_RltUpdateSKillStage = 1213,
        GameServer_2_Client_RltDecomposeSkill = 1214,
        GameServer_2_Client_RltResolveSkill = 1225,
        GameServer_2_Client_RltLockSkill = 1239,
        GameServer_2_Client_RltLotteryDrawSkill = 1215,
        GameServer_2_Client_RltBuyGold = 1220,
        GameServer_2_Client_RltBuyDiamond = 1221,
        GameServer_2_Client_RltAcceptAchieveReward = 1227,
        /// <summary>
        /// Client and login server traffic holds some of the lowest IDs in the enum: ReqLogin 2,
        /// RltLogin 5, ReqEnterGameServer 208 and RltEnterGameServer 209.
        /// </summary>
        Client_2_LoginServer_ReqConnect = 1086,
        Client_2_LoginServer_ReqLogin = 2,
        Client_2_LoginServer_ReqRegister = 1125,
        Client_2_LoginServer_ReqEnterGameServer = 208,
        Client_2_LoginServer_ReqHeartBeat = 1133,
        LoginServer_2_Client_NotifyLoginServerError = 1118,
        LoginServer_2_Client_RltConnect = 1087,
        LoginServer_2_Client_RltLogin = 5,
        LoginServer_2_Client_RltRegister = 1126,
        LoginServer_2_Client_RltEnterGameServer = 209,
        LoginServer_2_Client_NotifyGameGatewayChange = 1076,
        LoginServer_2_Client_RltHeartBeat = 1134,
        /// <summary>
        /// From here to the end of the enum, every message passes between server processes, and
        /// none involves the client.
        /// </summary>
        GameGateway_2_DBCacheServer_ReqGameServerInfo = 1109,
        GameGateway_2_DBCacheServer_ReqGameGatewayInfo = 1111,
        GameGateway_2_DBCacheServer_ReqHeartBeat = 1127,
        DBCacheServer_2_GameGateway_RltGameServerInfo = 1092,
        DBCacheServer_2_GameGateway_RltGameGatewayInfo = 1093,
        GameGateway_2_GameServer_ReqRegister = 1077,
        GameGateway_2_GameServer_ReqHeartBeat = 1078,
        GameServer_2_GameGateway_RltRegister = 1079,
        GameServer_2_GameGateway_NotifyKickUser = 1081,
        GameServer_2_DBCacheServer_ReqLoginServerInfo = 1094,
        GameServer_2_DBCacheServer_ReqGameServerInfo = 1095,
        GameServer_2_DBCacheServer_ReqHeartBeat = 1128,
        /// <summary>
        /// Not every game-server request to the DB cache has a reply with the same suffix.
        /// ReqUpdateUser, ReqInsertFightRecord, ReqReadFightRecord and ReqUpdateRoleRank have no
        /// DBCacheServer_2_GameServer counterpart named alike.
        /// </summary>
        GameServer_2_DBCacheServer_ReqReadUser = 1119,
        GameServer_2_DBCacheServer_ReqInsertUser = 1120,
        GameServer_2_DBCacheServer_ReqUpdateUser = 1121,
        GameServer_2_DBCacheServer_ReqInsertFightRecord = 1181,
        GameServer_2_DBCacheServer_ReqReadFightRecord = 1182,
        GameServer_2_DBCacheServer_ReqUpdateRoleRank = 1207,
        DBCacheServer_2_GameServer_RltLoginServerInfo = 1096,
        DBCacheServer_2_GameServer_RltGameServerInfo = 1097,
        DBCacheServer_2_GameServer_RltReadUser = 1122,
        DBCacheServer_2_GameServer_RltInsertUser = 1123,
        DBCacheServer_2_GameServer_RltReadFightMessageInfo = 1178,
        /// <summary>
        /// The exchange between the game server and the login server sits in the low block 35 to
        /// 40.
        /// </summary>
        GameServer_2_LoginServer_ReqRegister = 35,
        GameServer_2_LoginServer_ReqHeartBeat = 36,
        GameServer_2_LoginServer_ReqCheckUser = 37,
        LoginServer_2_GameServer_RltRegister = 38,
        LoginServer_2_GameServer_RltCheckUser = 40,
        LoginGateway_2_DBCacheServer_ReqLoginServerInfo = 1098,
        LoginGateway_2_DBCacheServer_ReqLoginGatewayInfo = 1099,
        LoginGateway_2_DBCacheServer_ReqHeartBeat = 1129,
        DBCacheServer_2_LoginGateway_RltLoginServerInfo = 1100,
        DBCacheServer_2_LoginGateway_RltLoginGatewayInfo = 1101,
        LoginGateway_2_LoginServer_ReqRegister = 1082,
        LoginGateway_2_LoginServer_ReqHeartBeat = 1083,
        LoginServer_2_LoginGateway_RltRegister = 1084,
        LoginServer_2_LoginGateway_NotifyKickUser = 1136,
        LoginServer_2_DBCacheServer_ReqLoginServerInfo = 1102,
        LoginServer_2_DBCacheServer_ReqAllGameGatewayInfo = 1103,
        LoginServer_2_DBCacheServer_ReqHeartBeat = 1130,
        /// <summary>
        /// The account read, insert and update replies are each three above their request, so
        /// ReqReadAccount 1112 maps to RltReadAccount 1115.
        /// </summary>
        LoginServer_2_DBCacheServer_ReqReadAccount = 1112,
        LoginServer_2_DBCacheServer_ReqInsertAccount = 1113,
        LoginServer_2_DBCacheServer_ReqUpdateAccount = 1114,
        DBCacheServer_2_LoginServer_RltLoginServerInfo = 1104,
        DBCacheServer_2_LoginServer_RltAllGameGatewayInfo = 1105,
        DBCacheServer_2_LoginServer_RltReadAccount = 1115,
        DBCacheServer_2_LoginServer_RltInsertAccount = 1116,
        DBCacheServer_2_LoginServer_RltUpdateAccount = 1117,
    }
}
