/*
 * Sends the bodiless message type 1232 through the same three-way session lookup as the other
 * senders: a factory, an ID lookup by m_kSessionID, or a session passed in. A null or invalid
 * session makes Send return without sending or logging anything. Otherwise SendMessage receives
 * only the opcode.
 */
using System;
using Common;
using Protocol;
using Google.Protobuf;

namespace AutoGen
{
	/// <summary>
	/// Game-server sender for message type 1232 (asking for the winning streak ranking).
	/// It has no body. Nothing is sent without a valid session.
	/// </summary>
	[MessageSender(AppType.AT_Client,AppType.AT_GameServer)]
    public class Client2GameServer_ReqWinningStreakRank_Sender : IMessageSender
    {
        /// <summary>
        /// The value is static and writable, so it is shared by every instance, and changing it
        /// redirects all of them.
        /// </summary>
        public static ushort m_kMessageType = 1232;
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

        public override void Send(Func<System.Int64, ASession> kFunc)
        {
            // Zero is the initial value of m_kSessionID, so a sender whose ID was never assigned
            // sends nothing through this overload.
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
