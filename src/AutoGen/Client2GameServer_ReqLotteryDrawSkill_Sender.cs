/*
 * Sends an MG_CG_REQ_LOTTERY_DRAW_SKILL request, and its MessageSender attribute tags it as going
 * from AT_Client to AT_GameServer. The caller fills m_kMessage, then calls whichever Send overload
 * matches how it holds the session. Every overload returns silently on a null session, an invalid
 * session or a null message. Otherwise it passes the static type id and the message to
 * SendMessage.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	[MessageSender(AppType.AT_Client,AppType.AT_GameServer)]
    public class Client2GameServer_ReqLotteryDrawSkill_Sender : IMessageSender
    {
        public MG_CG_REQ_LOTTERY_DRAW_SKILL m_kMessage = new MG_CG_REQ_LOTTERY_DRAW_SKILL();
        public static ushort m_kMessageType = 1211;
        /// <summary>
        /// Only the Func&lt;long, ASession&gt; overload uses this. It must be above 0 there, so the
        /// default 0 blocks that path until it is assigned.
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
