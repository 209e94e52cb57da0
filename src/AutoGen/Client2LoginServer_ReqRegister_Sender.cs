/*
 * Sends an MG_CL_REQ_RESISTER request, and its MessageSender attribute tags it as going from
 * AT_Client to AT_LoginServer. After m_kMessage is filled, any Send overload obtains a session,
 * requires it to be non-null and IsValid, and requires the message to be non-null. Only then does
 * it call SendMessage with the static type id. Failures return silently.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_LoginServer)]
    public class Client2LoginServer_ReqRegister_Sender : IMessageSender
    {
        public MG_CL_REQ_RESISTER m_kMessage = new MG_CL_REQ_RESISTER();
        /// <summary>
        /// This is static and assignable, so every instance shares one id, and a change made
        /// anywhere applies to all of them.
        /// </summary>
        public static ushort m_kMessageType = 1125;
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
