/*
 * Sends an MG_CG_REQ_LOCK_SKILL request, and its MessageSender attribute tags it as going from
 * AT_Client to AT_GameServer. The three Send overloads share one sequence of steps: obtain the
 * session, require it to be non-null and IsValid, require m_kMessage to be non-null, then call
 * SendMessage with the static type id and the message. Any failed step returns quietly, so nothing
 * tells the caller whether the send happened.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_GameServer)]
    public class Client2GameServer_ReqLockSkill_Sender : IMessageSender
    {
        public MG_CG_REQ_LOCK_SKILL m_kMessage = new MG_CG_REQ_LOCK_SKILL();
        public static ushort m_kMessageType = 1238;
        public long m_kSessionID = 0;
        #region
        /// <summary>
        /// kFunc is invoked on every call, even when m_kMessage is null, because the message check
        /// comes after the session checks.
        /// </summary>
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
