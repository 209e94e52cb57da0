/*
 * Sends a request made of its type id alone, and its MessageSender attribute tags it as going from
 * AT_Client to AT_LoginServer. All three Send overloads check that the session is non-null and
 * IsValid before calling SendMessage with no body. The lookup overload additionally refuses a zero
 * or negative m_kSessionID.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_LoginServer)]
    public class Client2LoginServer_ReqHeartBeat_Sender : IMessageSender
    {
        public static ushort m_kMessageType = 1133;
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
            kSession.SendMessage(m_kMessageType);
        }

        /// <summary>
        /// With the default m_kSessionID of 0, this overload returns before calling kFunc, so an id
        /// must be assigned before this path can send anything.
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
