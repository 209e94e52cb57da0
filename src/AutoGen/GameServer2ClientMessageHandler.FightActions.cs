/*
 * Holds the client-side handlers for fight, skill and shop messages sent by the game server, each
 * registered by attribute under a numeric message id. In most handlers OnReceive parses the given
 * byte range into that handler's message type and stores it in a field. It logs and stops if the
 * result is null, and otherwise calls run. run either hands the stored message to GameManager's
 * game state, broadcasts an event, or updates the user's matching battle id before broadcasting.
 * Handler 1169 reads no payload at all, and no run method here uses its session argument.
 */
using UnityEngine;
using System.Net.Sockets;

using Protocol;
using Common;

// 1149
namespace AutoGen
{
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1149)] 
	public class GameServer2Client_NotifyEnhanceExp: IMessageHandler
	{
        /// <summary>
        /// Starts as an empty message, so the field is not null before the first receive. Each
        /// receive replaces it, and run reads the latest parsed message from this field rather than
        /// from a parameter.
        /// </summary>
        private MG_CG_NOTIFY_ENHANCE_ROLE_EXP m_kMessage = new MG_CG_NOTIFY_ENHANCE_ROLE_EXP();
        
        private void run( ASession kSession )
		{
            GameManager.Instance.m_kGameState.NotifyEnhanceExp( m_kMessage );
        }

        public override void OnReceive( ASession kSession, byte[] messageBytes, int offset, int count ) 
		{
            // Parses only count bytes starting at offset, not the whole array, so bytes outside
            // that range do not affect the message.
            m_kMessage = MG_CG_NOTIFY_ENHANCE_ROLE_EXP.Parser.ParseFrom( messageBytes, offset, count );
            // If parsing yields null, the field is left null and run is skipped, so the game state
            // never receives a null message from this handler.
            if( null == m_kMessage )
            {
				LoggerLib.Error("Logic Error!");
				return;
            }
                        
            run( kSession );
        }
	}
}

// 1162
namespace AutoGen
{
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1162)] 
	public class GameServer2Client_NotifyPaySkillItem: IMessageHandler
	{
        private MG_CG_NOTIFY_PAY_SKILL_ITEM m_kMessage = new MG_CG_NOTIFY_PAY_SKILL_ITEM();
        
        private void run( ASession kSession )
		{
            // The skill item message is passed whole to the game state, which does all of the
            // handling.
            GameManager.Instance.m_kGameState.NotifyPaySkillItem( m_kMessage );
        }

        public override void OnReceive( ASession kSession, byte[] messageBytes, int offset, int count ) 
		{
            m_kMessage = MG_CG_NOTIFY_PAY_SKILL_ITEM.Parser.ParseFrom( messageBytes, offset, count );
            if( null == m_kMessage )
            {
				LoggerLib.Error("Logic Error!");
				return;
            }
                        
            run( kSession );
        }
	}
}

// 1163
namespace AutoGen
{
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1163)] 
	public class GameServer2Client_NotifyUpdateSkillPos: IMessageHandler
	{
        private MG_CG_NOTIFY_UPDATE_SKILL_POS m_kMessage = new MG_CG_NOTIFY_UPDATE_SKILL_POS();
        
        private void run( ASession kSession )
		{
            // Like the handlers above, this does nothing beyond the forward; any change to the
            // skill position happens inside NotifyUpdateSkillPos.
            GameManager.Instance.m_kGameState.NotifyUpdateSkillPos( m_kMessage );
        }

        public override void OnReceive( ASession kSession, byte[] messageBytes, int offset, int count ) 
		{
            m_kMessage = MG_CG_NOTIFY_UPDATE_SKILL_POS.Parser.ParseFrom( messageBytes, offset, count );
            if( null == m_kMessage )
            {
				LoggerLib.Error("Logic Error!");
				return;
            }
                        
            run( kSession );
        }
	}
}

// 1164
namespace AutoGen
{
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1164)] 
	public class GameServer2Client_NotifySellSkill: IMessageHandler
	{
        private MG_CG_NOTIFY_SELL_SKILL m_kMessage = new MG_CG_NOTIFY_SELL_SKILL();
        
        private void run( ASession kSession )
		{
            // The sell-skill result goes directly to the game state, without any event broadcast.
            GameManager.Instance.m_kGameState.NotifySellSkill( m_kMessage );
        }

        public override void OnReceive( ASession kSession, byte[] messageBytes, int offset, int count ) 
		{
            m_kMessage = MG_CG_NOTIFY_SELL_SKILL.Parser.ParseFrom( messageBytes, offset, count );
            if( null == m_kMessage )
            {
				LoggerLib.Error("Logic Error!");
				return;
            }
                        
            run( kSession );
        }
	}
}

// 1153
namespace AutoGen
{
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1153)] 
	public class GameServer2Client_NotifySwitchLockShop: IMessageHandler
	{
        private MG_CG_NOTIFY_SWITCH_LOCK_SHOP m_kMessage = new MG_CG_NOTIFY_SWITCH_LOCK_SHOP();
        
        private void run( ASession kSession )
		{
            // The lock-shop toggle is forwarded unchanged, and this handler keeps no state of its
            // own.
            GameManager.Instance.m_kGameState.NotifySwitchLockShop( m_kMessage );
        }

        public override void OnReceive( ASession kSession, byte[] messageBytes, int offset, int count ) 
		{
            m_kMessage = MG_CG_NOTIFY_SWITCH_LOCK_SHOP.Parser.ParseFrom( messageBytes, offset, count );
            if( null == m_kMessage )
            {
				LoggerLib.Error("Logic Error!");
				return;
            }
                        
            run( kSession );
        }
	}
}

// 1231
namespace AutoGen
{
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1231)] 
	public class GameServer2Client_RltPauseFight: IMessageHandler
	{
        private MG_CG_RLT_PAUSE_FIGHT m_kMessage = new MG_CG_RLT_PAUSE_FIGHT();
        
        private void run( ASession kSession )
		{
            // The pause result is routed to NotifyUserPauseFight, whose name does not follow the
            // message type name the way the other forwards do.
            GameManager.Instance.m_kGameState.NotifyUserPauseFight( m_kMessage );
        }

        public override void OnReceive( ASession kSession, byte[] messageBytes, int offset, int count ) 
		{
            m_kMessage = MG_CG_RLT_PAUSE_FIGHT.Parser.ParseFrom( messageBytes, offset, count );
            if( null == m_kMessage )
            {
				LoggerLib.Error("Logic Error!");
				return;
            }
                        
            run( kSession );
        }
	}
}

// 1196
namespace AutoGen
{
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1196)] 
	public class GameServer2Client_RltReconnectFight: IMessageHandler
	{
        private MG_CG_RLT_RECONNECT_FIGHT m_kMessage = new MG_CG_RLT_RECONNECT_FIGHT();
        
        private void run( ASession kSession )
		{
            // Instead of calling the game state, this handler broadcasts an event and passes the
            // parsed message as its argument, so every listener receives the same message
            // instance.
            EventLib.Broadcast( GameManager_Event.GameServer2Client_RltReconnectFight, m_kMessage );
        }

        public override void OnReceive( ASession kSession, byte[] messageBytes, int offset, int count ) 
		{
            m_kMessage = MG_CG_RLT_RECONNECT_FIGHT.Parser.ParseFrom( messageBytes, offset, count );
            if( null == m_kMessage )
            {
				LoggerLib.Error("Logic Error!");
				return;
            }
                        
            run( kSession );
        }
	}
}

// 1168
namespace AutoGen
{
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1168)] 
	public class GameServer2Client_RltMatchingFight: IMessageHandler
	{
        private MG_CG_RLT_MATCHING_FIGHT m_kMessage = new MG_CG_RLT_MATCHING_FIGHT();
        
        private void run( ASession kSession )
		{
            // The battle id is written before the broadcast, so listeners that run during the
            // event already see the new value; the event itself carries no payload.
            UserManager.Instance.m_kUserAsset.m_iMatchingBattleID = m_kMessage.BattleID;
            
            EventLib.Broadcast( GameManager_Event.GameServer2Client_RltMatchingFight );
        }

        public override void OnReceive( ASession kSession, byte[] messageBytes, int offset, int count ) 
		{
            m_kMessage = MG_CG_RLT_MATCHING_FIGHT.Parser.ParseFrom( messageBytes, offset, count );
            if( null == m_kMessage )
            {
				LoggerLib.Error("Logic Error!");
				return;
            }
                        
            run( kSession );
        }
	}
}

// 1169
namespace AutoGen
{
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1169)] 
	public class GameServer2Client_RltCancelMatchingFight: IMessageHandler
	{
        /// <summary>
        /// This handler has no message field, because the reply's payload is never parsed.
        /// </summary>
        private void run( ASession kSession )
		{
			// Resets the same field that handler 1168 sets, again before broadcasting, so
			// listeners read 0 when they react.
			UserManager.Instance.m_kUserAsset.m_iMatchingBattleID = 0;
			
			EventLib.Broadcast( GameManager_Event.GameServer2Client_RltCancelMatchingFight );
		}

        /// <summary>
        /// messageBytes, offset and count are ignored and there is no null check, so every message
        /// with id 1169 clears the matching id whatever its content.
        /// </summary>
        public override void OnReceive( ASession kSession, byte[] messageBytes, int offset, int count ) 
		{
			run( kSession );
		}
	}
}
