using System;

namespace Common
{
	/// <summary>
	/// Base of the generated senders: each carries one message and sends it on the session the
	/// caller names directly, through a getter, or by m_kSessionID through a lookup.
	/// </summary>
	public abstract class IMessageSender
	{
		public abstract void Send(Func<ASession> kFunc);
		public abstract void Send(Func<long, ASession> kFunc);
		public abstract void Send(ASession kSession);
	}

	/// <summary>
	/// Base of the generated handlers: parses messageBytes[offset .. offset+count) and acts on it.
	/// </summary>
	public abstract class IMessageHandler
	{
		public abstract void OnReceive(ASession kSession, byte[] messageBytes, int offset, int count);
	}

	/// <summary>
	/// Marks a handler with the app types the message goes between and its opcode (a MessageID).
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class MessageHandlerAttribute : Attribute
	{
		public AppType m_kSourceAppType { get; }
		public AppType m_kTargetAppType { get; }
		public int m_iOpcode { get; }
		public MessageHandlerAttribute(AppType kSourceAppType, AppType kTargetAppType, int iOpcode)
		{
			m_kSourceAppType = kSourceAppType;
			m_kTargetAppType = kTargetAppType;
			m_iOpcode = iOpcode;
		}
	}
}
