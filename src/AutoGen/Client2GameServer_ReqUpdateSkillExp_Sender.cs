/*
 * Sends an MG_CG_REQ_UPDATE_SKILL_EXP request, and its MessageSender attribute tags it as going
 * from AT_Client to AT_GameServer. The caller fills m_kMessage and chooses a Send overload: a
 * session factory, a lookup keyed by m_kSessionID, or a session. All of them return without
 * sending if the session is null or not IsValid, or if the message is null; otherwise they call
 * SendMessage with the static type id.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_GameServer)]
    public class Client2GameServer_ReqUpdateSkillExp_Sender : IMessageSender
    {
        public MG_CG_REQ_UPDATE_SKILL_EXP m_kMessage = new MG_CG_REQ_UPDATE_SKILL_EXP();
        public static ushort m_kMessageType = 1208;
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

        /// <summary>
        /// The id guard comes first, so kFunc never sees a zero or negative id. For example, with
        /// m_kSessionID still 0, the method returns at once.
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
