/*
 * Attribute holding a source and a target AppType, both set by its constructor and then read-only.
 */
using System;

namespace Common
{
	public class MessageSenderAttribute : Attribute
	{
		public AppType m_kSourceAppType { get; }
		public AppType m_kTargetAppType { get; }
		public MessageSenderAttribute(AppType kSourceAppType, AppType kTargetAppType)
		{
			m_kSourceAppType = kSourceAppType;
			m_kTargetAppType = kTargetAppType;
		}
	}
}
