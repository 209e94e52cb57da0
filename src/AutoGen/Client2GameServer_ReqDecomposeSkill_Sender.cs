/*
 * Sends an MG_CG_REQ_DECOMPOSE_SKILL request, and its MessageSender attribute tags it as going
 * from AT_Client to AT_GameServer. Callers set fields on m_kMessage, then call Send with a session
 * factory, a session-id lookup, or a session. Each path checks the session for null and IsValid,
 * then checks the message for null, and returns silently on any failure before calling SendMessage
 * with the static type id.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_GameServer)]
    public class Client2GameServer_ReqDecomposeSkill_Sender : IMessageSender
    {
        /// <summary>
        /// Each instance creates its own message. If this is set to null, every Send becomes a
        /// no-op rather than an error.
        /// </summary>
        public MG_CG_REQ_DECOMPOSE_SKILL m_kMessage = new MG_CG_REQ_DECOMPOSE_SKILL();
        public static ushort m_kMessageType = 1210;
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
