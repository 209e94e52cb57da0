/*
 * Sends a guide-complete request to the game server. Three Send overloads obtain the session from
 * a factory, from a lookup keyed by m_kSessionID, or as an argument, and then run the same null,
 * validity and body checks before SendMessage.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	/// <summary>
	/// Game-server sender for message type 1197 (marking a guide as done).
	/// It carries m_kMessage, which the caller fills in. Nothing is sent without a valid session.
	/// </summary>
	[MessageSender(AppType.AT_Client,AppType.AT_GameServer)]
    public class Client2GameServer_ReqCompleteGuide_Sender : IMessageSender
    {
        public MG_CG_REQ_COMPLETE_GUIDE m_kMessage = new MG_CG_REQ_COMPLETE_GUIDE();
        /// <summary>
        /// Static and not readonly: one value serves all instances, and reassigning it changes what
        /// every instance sends.
        /// </summary>
        public static ushort m_kMessageType = 1197;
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
        /// kFunc must not be null, but it is only invoked once the stored id passes the positive
        /// check.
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
            // Reached only after all three checks pass; the body object itself goes to
            // SendMessage.
            kSession.SendMessage(m_kMessageType, m_kMessage);
        }
        #endregion
    }
}
