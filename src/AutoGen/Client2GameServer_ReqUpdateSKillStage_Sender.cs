/*
 * Sends an MG_CG_REQ_UPDATE_SKILL_STAGE request, and its MessageSender attribute tags it as going
 * from AT_Client to AT_GameServer. Once m_kMessage is filled, any of the three Send overloads can
 * deliver it. They differ only in where the session comes from. Each one silently skips sending on
 * a null or invalid session or a null message, and otherwise hands the static type id and the
 * message to SendMessage.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_GameServer)]
    public class Client2GameServer_ReqUpdateSKillStage_Sender : IMessageSender
    {
        public MG_CG_REQ_UPDATE_SKILL_STAGE m_kMessage = new MG_CG_REQ_UPDATE_SKILL_STAGE();
        /// <summary>
        /// This is static, so all instances send the same id, and changing it affects every
        /// instance at once.
        /// </summary>
        public static ushort m_kMessageType = 1209;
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
