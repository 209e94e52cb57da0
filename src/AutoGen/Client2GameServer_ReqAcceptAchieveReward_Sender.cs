/*
 * Sends an MG_CG_REQ_ACCEPT_ACHIEVEREWARD request over an ASession, and its MessageSender
 * attribute tags it as going from AT_Client to AT_GameServer. A caller fills m_kMessage, then
 * calls one of three Send overloads that differ only in how the session is found. Each overload
 * returns without sending if the session is null, if IsValid is false, or if m_kMessage is null.
 * Otherwise it passes the static type id and the message to SendMessage.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_GameServer)]
    public class Client2GameServer_ReqAcceptAchieveReward_Sender : IMessageSender
    {
        public MG_CG_REQ_ACCEPT_ACHIEVEREWARD m_kMessage = new MG_CG_REQ_ACCEPT_ACHIEVEREWARD();
        public static ushort m_kMessageType = 1226;
        /// <summary>
        /// Only the id-lookup Send overload reads this, and that overload returns without sending
        /// while the value is 0 or negative.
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
