/*
 * Client-side handlers for messages the game server sends. Each class is bound by its
 * MessageHandler attribute to one server-to-client message ID. Each OnReceive that reads a payload
 * parses the bytes into that message's protobuf type, stores it in the instance field and calls
 * run. run then pushes the data into singleton managers (timer, network, user asset, game state)
 * or broadcasts it as an event. Because run reads the field rather than a parameter, the parse
 * must come first, and the field keeps the most recent message after the handler returns.
 */
using Common;
using Google.Protobuf;
using System.Net.Sockets;
using UnityEngine;
using Random = System.Random;
using Google.Protobuf.Collections;

namespace AutoGen
{
    /// <summary>
    /// The attribute's arguments give the sending app type, the receiving app type and the message
    /// ID this class answers to.
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)EGAME_SERVER_TO_CLIENT_MESSAGE_DEFINE.MESSAGE_MG_TO_CG_NOTIFY_GAME_SERVER_ERROR)]
    public class GameServer2Client_NotifyGameServerError : Common.IMessageHandler
    {
        /// <summary>
        /// Starts as an empty message and is replaced on every OnReceive, so run always sees the
        /// message parsed in the same call.
        /// </summary>
        private Protocol.MG_CG_NOTIFY_GAME_SERVER_ERROR m_kMessage = new Protocol.MG_CG_NOTIFY_GAME_SERVER_ERROR();

        void run(ASession kSession)
        {
            // The server's error code is passed to the tips manager as it arrives; no lookup or
            // translation happens in this handler.
            LogTipsManager.Instance.AddTipsContent(m_kMessage.ErrorCode);
        }

        public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            // Only count bytes starting at offset are parsed, so the caller can pass a larger
            // receive buffer that holds framing bytes around the payload.
            m_kMessage = Protocol.MG_CG_NOTIFY_GAME_SERVER_ERROR.Parser.ParseFrom(messageBytes, offset, count);
            // On null, the error is logged and run is skipped, so no manager state changes for
            // this message.
            if(m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }

            run(kSession);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)EGAME_SERVER_TO_CLIENT_MESSAGE_DEFINE.MESSAGE_MG_TO_CG_RLT_LOGIN)]
    public class GameServer2Client_RltLogin : Common.IMessageHandler
    {
        private Protocol.MG_CG_RLT_LOGIN m_kMessage = new Protocol.MG_CG_RLT_LOGIN();

        void run(ASession kSession)
        {
            // On failure a fixed tip is shown and the same text is logged. The return skips both
            // the session ID update and the login broadcast, so listeners hear only about
            // successful logins.
            if (!m_kMessage.IsSuceess)
            {
                LogTipsManager.Instance.AddTipsContent("登录服务器失败");
                Common.LoggerLib.Error("登录服务器失败");
                return;
            }

            // The session ID is stored before the broadcast, so listeners of the login event can
            // already read it from NetManager.
            NetManager.Instance.m_iGameSessionID = m_kMessage.SessionID;
            Common.EventLib.Broadcast(GameManager_Event.GameServer2Client_RltLogin, m_kMessage);
        }

        public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_LOGIN.Parser.ParseFrom(messageBytes, offset, count);
            if(m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }

            run(kSession);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)EGAME_SERVER_TO_CLIENT_MESSAGE_DEFINE.MESSAGE_MG_TO_CG_RLT_HEART_BEAT)]
    public class GameServer2Client_RltHeartBeat : Common.IMessageHandler
    {
        /// <summary>
        /// Heartbeat replies arrive repeatedly, and each one overwrites this field.
        /// </summary>
        Protocol.MG_CG_RLT_HEART_BEAT m_kMessage = new Protocol.MG_CG_RLT_HEART_BEAT();

        private void run(ASession kSession)
        {
            // The timer's tick is set to the server tick before any user-asset update in this
            // method runs.
            TimerManager.Instance.Tick = m_kMessage.Tick;
            // The time added is the gap between this reply's tick and the previous reply's tick.
            // For example, a last tick of 1000 and a new tick of 1600 adds 600. This must run
            // before the last tick is overwritten a few lines below, or the gap would always be
            // zero.
            UserManager.Instance.m_kUserAsset.UpdateCacheAccumulateLoginTime(m_kMessage.Tick - UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime);
            // Receives the raw server tick after the accumulated login time has been updated for
            // this reply.
            UserManager.Instance.m_kUserAsset.CheckUpdateLogicDayTick(m_kMessage.Tick);
            // The raw tick is assigned to the property; no subtraction is done in this method.
            NetManager.Instance.NetWorkDelay = m_kMessage.Tick;
            // Remembering this tick makes it the base of the next reply's gap.
            UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime = m_kMessage.Tick;

        }

        public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_HEART_BEAT.Parser.ParseFrom(messageBytes, offset, count);
            if(m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }

            run(kSession);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)EGAME_SERVER_TO_CLIENT_MESSAGE_DEFINE.MESSAGE_MG_TO_CG_RLT_CREATE_ROLE)]
    public class GameServer2Client_RltCreatorRole : Common.IMessageHandler
    {
        /// <summary>
        /// The reply's payload is never read. Receiving the message alone ends the current game
        /// state with false.
        /// </summary>
        void run(ASession kSession)
        {
            GameManager.Instance.EndGameState(false);
        }

        public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            // messageBytes is ignored, so an empty or malformed payload triggers the same state
            // change.
            run(kSession);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)EGAME_SERVER_TO_CLIENT_MESSAGE_DEFINE.MESSAGE_MG_TO_CG_RLT_RE_CONNECT)]
    public class GameServer2Client_RltReConnect : Common.IMessageHandler
    {
        private Protocol.MG_CG_RLT_RE_CONNECT m_kMessage = new Protocol.MG_CG_RLT_RE_CONNECT();

        void run(ASession kSession)
        {
            // On success the new session ID and the fight logic ID from the server replace the
            // stored ones.
            if (m_kMessage.IsSuceess)
            {
                NetManager.Instance.m_iGameSessionID = m_kMessage.SessionID;
                UserManager.Instance.m_kUserAsset.m_iFightLogicID = m_kMessage.FightingLogicID;

                // A zero fight logic ID switches to the main state. Any other value leaves the
                // game state unchanged here, with the ID kept in the user asset.
                if (m_kMessage.FightingLogicID == 0)
                {
                    GameManager.Instance.ChangeGameState(GAME_STATE.Main);
                }
            }
            else
            {
                // On failure the game state goes back to login first, and only then is the network
                // manager ended.
                GameManager.Instance.ChangeGameState(GAME_STATE.Login);
                NetManager.Instance.End();
            }
        }

        public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_RE_CONNECT.Parser.ParseFrom(messageBytes, offset, count);
            if(m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }

            run(kSession);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)EGAME_SERVER_TO_CLIENT_MESSAGE_DEFINE.MESSAGE_MG_TO_CG_NOTIFY_ROLE_ASSET)]
    public class GameServer2Client_NotifyRoleAsset : Common.IMessageHandler
    {
        private Protocol.MG_CG_NOTIFY_ROLE_ASSET m_kMessage = new Protocol.MG_CG_NOTIFY_ROLE_ASSET();

        void run(ASession kSession)
        {
            //初始化玩家
            TimerManager.Instance.Tick = m_kMessage.Tick;
            // Name, fight ID and matching battle ID are set before Init runs on the detailed data,
            // so those fields already hold this message's values during Init.
            UserManager.Instance.m_kUserAsset.m_kRoleName = m_kMessage.RoleName;
            UserManager.Instance.m_kUserAsset.m_iFightLogicID = m_kMessage.FightLogicID;
            UserManager.Instance.m_kUserAsset.m_iMatchingBattleID = m_kMessage.MatchingBattleID;
            UserManager.Instance.m_kUserAsset.Init(m_kMessage.DetailedData);
            // A Random built from the server's seed gives the same draw sequence for the same
            // seed. Replacing it here restarts the sequence on every role-asset notice.
            UserManager.Instance.m_kUserAsset.m_kRandomSeed = new Random(m_kMessage.Seed);
            // These calls run after the user asset is filled in, so any of them that reads it sees
            // this message's data.
            AchievementManager.Instance.InitData();
            LotterySkillPool.InitSkillQualityDict();
            UserManager.Instance.m_kUserAsset.CheckLoginDataList();
            TDGAManager.Instance.Init();
        }

        public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_ROLE_ASSET.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }

            run(kSession);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)EGAME_SERVER_TO_CLIENT_MESSAGE_DEFINE.MESSAGE_MG_TO_CG_NOTIFY_FIGHT_START)]
    public class GameServer2Client_NotifyFightStart : Common.IMessageHandler
    {
        private Protocol.MG_CG_NOTIFY_FIGHT_START m_kMessage = new Protocol.MG_CG_NOTIFY_FIGHT_START();

        void run(ASession kSession)
        {
            // The whole parsed message is broadcast under the enter-fight event; this handler
            // keeps no fight state of its own.
            EventLib.Broadcast(FightEvent.EnterFight, m_kMessage);
        }

        public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }

            run(kSession);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)EGAME_SERVER_TO_CLIENT_MESSAGE_DEFINE.MESSAGE_MG_TO_CG_NOTIFY_NEXT_FIGHT_STATE)]
    public class GameServer2Client_NotifyEnterNextFightState : Common.IMessageHandler
    {
        private Protocol.MG_CG_NOTIFY_NEXT_FIGHT_STATE m_kMessage = new Protocol.MG_CG_NOTIFY_NEXT_FIGHT_STATE();

        void run(ASession kSession)
        {
            // Forwarded to whatever state object m_kGameState holds when the message arrives, so
            // the effect depends on the current game state.
            GameManager.Instance.m_kGameState.NotifyEnterNextFightState(m_kMessage);
        }

        public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_NEXT_FIGHT_STATE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }

            run(kSession);
        }
    }

    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)EGAME_SERVER_TO_CLIENT_MESSAGE_DEFINE.MESSAGE_MG_TO_CG_NOTIFY_UPDATE_SHOP_LIST)]
    public class GameServer2Client_NotifyUpdateShopList : Common.IMessageHandler
    {
        private Protocol.MG_CG_NOTIFY_UPDATE_SHOP_LIST m_kMessage = new Protocol.MG_CG_NOTIFY_UPDATE_SHOP_LIST();

        void run(ASession kSession)
        {
            // Like the fight-state notice, the shop list goes to the current game state object
            // rather than to a fixed manager.
            GameManager.Instance.m_kGameState.NotifyUpdateShopList(m_kMessage);
        }

        public override void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_UPDATE_SHOP_LIST.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");
                return;
            }

            run(kSession);
        }
    }
}
