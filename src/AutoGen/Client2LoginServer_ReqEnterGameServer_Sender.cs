/*
 * Sends an MG_CL_REQ_ENTER_GAMESERVER request, and its MessageSender attribute tags it as going
 * from AT_Client to AT_LoginServer. The caller fills m_kMessage, then calls the Send overload that
 * matches how it holds the session. Each overload checks the session for null and IsValid, then
 * checks the message for null, and returns quietly on any failure. If all checks pass, it calls
 * SendMessage with the static type id and the message.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_LoginServer)]
    public class Client2LoginServer_ReqEnterGameServer_Sender : IMessageSender
    {
        public MG_CL_REQ_ENTER_GAMESERVER m_kMessage = new MG_CL_REQ_ENTER_GAMESERVER();
        public static ushort m_kMessageType = 208;
        /// <summary>
        /// Only the id-lookup overload reads this. It must be positive there, so the default 0
        /// makes that overload skip sending.
        /// </summary>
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
