/*
 * Sends a request that carries only its type id and no payload over an ASession, and its
 * MessageSender attribute tags it as going from AT_Client to AT_LoginServer. Each Send overload
 * returns silently if the session is null or IsValid is false. The overload that takes a lookup
 * also needs m_kSessionID to be above 0.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_LoginServer)]
    public class Client2LoginServer_ReqConnect_Sender : IMessageSender
    {
        public static ushort m_kMessageType = 1086;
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
            // This one-argument SendMessage call carries no body, which is why this sender has no
            // m_kMessage and no null-message check.
            kSession.SendMessage(m_kMessageType);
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
            kSession.SendMessage(m_kMessageType);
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
            kSession.SendMessage(m_kMessageType);
        }
        #endregion
    }
}
