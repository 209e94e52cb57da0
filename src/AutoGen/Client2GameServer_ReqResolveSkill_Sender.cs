/*
 * Sends an MG_CG_REQ_RESOLVE_SKILL request, and its MessageSender attribute tags it as going from
 * AT_Client to AT_GameServer. A caller fills m_kMessage and calls Send with a factory, an id
 * lookup, or a session. Each overload validates the session (non-null, IsValid) and the message
 * (non-null) in that order, returns without error if either check fails, and otherwise calls
 * SendMessage with the static type id.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_GameServer)]
    public class Client2GameServer_ReqResolveSkill_Sender : IMessageSender
    {
        public MG_CG_REQ_RESOLVE_SKILL m_kMessage = new MG_CG_REQ_RESOLVE_SKILL();
        public static ushort m_kMessageType = 1224;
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
        /// <summary>
        /// This overload uses the given session directly and ignores m_kSessionID, so a sender used
        /// only on this path needs no id.
        /// </summary>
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
