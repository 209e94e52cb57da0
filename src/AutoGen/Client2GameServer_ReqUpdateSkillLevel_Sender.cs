/*
 * Sends an MG_CG_REQ_UPDATE_SKILL_LEVEL request, and its MessageSender attribute tags it as going
 * from AT_Client to AT_GameServer. A caller fills m_kMessage and then calls one of three Send
 * overloads that differ only in how they obtain the session. Each overload stops silently on a
 * null or invalid session or a null message, and otherwise passes the static type id and the
 * message to SendMessage.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_GameServer)]
    public class Client2GameServer_ReqUpdateSkillLevel_Sender : IMessageSender
    {
        /// <summary>
        /// The message is created per instance, so callers edit this object's fields in place
        /// before calling Send. If it is set to null, Send does nothing.
        /// </summary>
        public MG_CG_REQ_UPDATE_SKILL_LEVEL m_kMessage = new MG_CG_REQ_UPDATE_SKILL_LEVEL();
        public static ushort m_kMessageType = 1222;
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
