/*
 * Sends an MG_CL_REQ_LOGIN request, and its MessageSender attribute tags it as going from
 * AT_Client to AT_LoginServer. A caller fills m_kMessage and then calls Send with a session
 * factory, a session-id lookup, or a session. Each path returns without error on a null or invalid
 * session or a null message. Otherwise it passes the static type id and the message to
 * SendMessage.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_LoginServer)]
    public class Client2LoginServer_ReqLogin_Sender : IMessageSender
    {
        /// <summary>
        /// Each instance gets its own message. Setting this to null makes every Send overload
        /// return without sending.
        /// </summary>
        public MG_CL_REQ_LOGIN m_kMessage = new MG_CL_REQ_LOGIN();
        public static ushort m_kMessageType = 2;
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
