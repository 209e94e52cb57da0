/*
 * Sends an MG_CG_REQ_BUY_GOLD request, and its MessageSender attribute tags it as going from
 * AT_Client to AT_GameServer. After m_kMessage is filled, each Send overload gets a session,
 * checks that it is non-null and IsValid, and checks that the message is non-null. Only then does
 * it hand the static type id and the message to SendMessage. A failed check just returns, without
 * reporting anything.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_GameServer)]
    public class Client2GameServer_ReqBuyGold_Sender : IMessageSender
    {
        public MG_CG_REQ_BUY_GOLD m_kMessage = new MG_CG_REQ_BUY_GOLD();
        public static ushort m_kMessageType = 1218;
        public long m_kSessionID = 0;
        #region
        public override void Send(Func<ASession> kFunc)
        {
            ASession kSession = kFunc();
            if (null == kSession)
            {
                return;
            }
            if (!kSession.IsValid())
            {
                return;
            }
            if (null == m_kMessage)
            {
                return;
            }
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }

        /// <summary>
        /// kFunc is called only after m_kSessionID is checked to be positive. With the default 0,
        /// this method returns before any lookup.
        /// </summary>
        public override void Send(Func<System.Int64, ASession> kFunc)
        {
            if ( this.m_kSessionID <= 0 )
            {
                return;
            }
            ASession kSession = kFunc(this.m_kSessionID);
            if ( null == kSession )
            {
                return;
            }
            if ( !kSession.IsValid() )
            {
                return;
            }
            if ( null == m_kMessage)
            {
                return;
            }
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
        public override void Send(ASession kSession)
        {
            if (null == kSession)
            {
                return;
            }
            if (!kSession.IsValid())
            {
                return;
            }
            if (null == m_kMessage)
            {
                return;
            }
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
        #endregion
    }
}
