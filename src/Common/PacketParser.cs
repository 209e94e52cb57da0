using System;

namespace Common
{
	/// <summary>
	/// TCP framing: [size u16 LE][size bytes], where the size bytes are [opcode u16][body], so
	/// size = 2 + body length. Each packet gets its own array, so a packet stays valid after the
	/// next Parse.
	/// </summary>
	internal class PacketParser : BasePacketParser
	{
		public const int PacketSizeLength = 2;

		public const int MaxPacketSize = 60000;

		private readonly Circularbuffer m_kBuffer;

		private readonly byte[] m_kSizeBytes = new byte[PacketSizeLength];

		private int m_iPacketSize;

		private ParserState m_kState = ParserState.PacketSize;

		private Packet m_kPacket;

		private bool m_bIsOK;

		public PacketParser(Circularbuffer kBuffer)
		{
			m_kBuffer = kBuffer;
		}

		/// <summary>
		/// Throws when a size above MaxPacketSize arrives; the stream cannot be resynchronised after
		/// that, so the channel closes.
		/// </summary>
		public override bool Parse()
		{
			if (m_bIsOK)
			{
				return true;
			}

			while (true)
			{
				switch (m_kState)
				{
					case ParserState.PacketSize:
						if (m_kBuffer.Count < PacketSizeLength)
						{
							return false;
						}
						m_kBuffer.RecvFrom(m_kSizeBytes, PacketSizeLength);
						m_iPacketSize = m_kSizeBytes[0] | (m_kSizeBytes[1] << 8);
						if (m_iPacketSize > MaxPacketSize)
						{
							throw new Exception($"packet too large, size: {m_iPacketSize}");
						}
						m_kState = ParserState.PacketBody;
						break;

					case ParserState.PacketBody:
						if (m_kBuffer.Count < m_iPacketSize)
						{
							return false;
						}
						m_kPacket = new Packet(m_iPacketSize);
						m_kBuffer.RecvFrom(m_kPacket.Bytes, m_iPacketSize);
						m_kPacket.Length = m_iPacketSize;
						m_kState = ParserState.PacketSize;
						m_bIsOK = true;
						return true;

					default:
						throw new Exception($"parser state error: {m_kState}");
				}
			}
		}

		public override Packet GetPacket()
		{
			m_bIsOK = false;
			return m_kPacket;
		}
	}
}
