/*
 * Sends an MG_CG_REQ_BUY_DIAMOND request, and its MessageSender attribute tags it as going from
 * AT_Client to AT_GameServer. The caller fills m_kMessage and picks a Send overload by how it
 * holds the session: a factory, a lookup by session id, or the session itself. All three stop
 * silently on a null or invalid session or a null message, so a failed send gives the caller no
 * error and no return value.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_GameServer)]
    public class Client2GameServer_ReqBuyDiamond_Sender : IMessageSender
    {
        public MG_CG_REQ_BUY_DIAMOND m_kMessage = new MG_CG_REQ_BUY_DIAMOND();
        /// <summary>
        /// This is static and not readonly, so every instance shares it, and any reassignment
        /// changes the id that all of them send.
        /// </summary>
        public static ushort m_kMessageType = 1219;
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
