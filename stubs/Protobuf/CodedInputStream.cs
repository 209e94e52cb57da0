// Stands in for Google.Protobuf's CodedInputStream: reads standard protobuf wire data (varints, fixed
// 32/64-bit, length-delimited) from a byte array slice.
using System;
using System.IO;
using System.Text;

namespace Google.Protobuf
{
	public sealed class CodedInputStream
	{
		readonly byte[] m_kBuffer;
		int m_iPos;
		int m_iLimit;
		internal uint LastTag;

		internal CodedInputStream(byte[] buffer, int offset, int length)
		{
			if (offset < 0 || length < 0 || offset + length > buffer.Length)
				throw new ArgumentOutOfRangeException(nameof(length));
			m_kBuffer = buffer;
			m_iPos = offset;
			m_iLimit = offset + length;
		}

		internal bool AtLimit { get { return m_iPos >= m_iLimit; } }

		/// <summary>Returns the next field tag, or 0 at the end of the current message.</summary>
		public uint ReadTag()
		{
			if (AtLimit)
				return 0;
			LastTag = (uint)ReadRawVarint64();
			if (LastTag >> 3 == 0)
				throw new InvalidDataException("protobuf: invalid tag " + LastTag);
			return LastTag;
		}

		public void SkipLastField()
		{
			switch (LastTag & 7)
			{
				case 0: ReadRawVarint64(); break;
				case 1: Skip(8); break;
				case 2: Skip(ReadLength()); break;
				case 5: Skip(4); break;
				// Group wire types 3 and 4 throw here, unlike Google.Protobuf, which skips a whole
				// group.
				default: throw new InvalidDataException("protobuf: cannot skip wire type " + (LastTag & 7));
			}
		}

		public int ReadInt32() { return (int)ReadRawVarint64(); }
		public long ReadInt64() { return (long)ReadRawVarint64(); }
		public bool ReadBool() { return ReadRawVarint64() != 0; }
		public int ReadEnum() { return (int)ReadRawVarint64(); }

		public string ReadString()
		{
			int iLength = ReadLength();
			Skip(iLength);
			return Encoding.UTF8.GetString(m_kBuffer, m_iPos - iLength, iLength);
		}

		public ByteString ReadBytes()
		{
			int iLength = ReadLength();
			Skip(iLength);
			byte[] kBytes = new byte[iLength];
			Buffer.BlockCopy(m_kBuffer, m_iPos - iLength, kBytes, 0, iLength);
			return new ByteString(kBytes);
		}

		public void ReadMessage(IMessage message)
		{
			// No nesting depth is counted, unlike Google.Protobuf, which throws once its recursion
			// limit is passed.
			int iOldLimit = PushLimit(ReadLength());
			message.MergeFrom(this);
			PopLimit(iOldLimit);
		}

		internal int ReadLength()
		{
			int iLength = (int)ReadRawVarint64();
			if (iLength < 0)
				throw new InvalidDataException("protobuf: negative length");
			return iLength;
		}

		/// <summary>Narrows reading to the next `length` bytes; returns the limit PopLimit restores.</summary>
		internal int PushLimit(int length)
		{
			if (length > m_iLimit - m_iPos)
				throw new InvalidDataException("protobuf: truncated message");
			int iOldLimit = m_iLimit;
			m_iLimit = m_iPos + length;
			return iOldLimit;
		}

		internal void PopLimit(int oldLimit)
		{
			if (m_iPos != m_iLimit)
				throw new InvalidDataException("protobuf: embedded message not fully read");
			m_iLimit = oldLimit;
		}

		ulong ReadRawVarint64()
		{
			ulong uValue = 0;
			for (int iShift = 0; iShift < 64; iShift += 7)
			{
				if (AtLimit)
					throw new InvalidDataException("protobuf: truncated varint");
				byte b = m_kBuffer[m_iPos++];
				uValue |= (ulong)(b & 0x7F) << iShift;
				if (b < 0x80)
					return uValue;
			}
			throw new InvalidDataException("protobuf: malformed varint");
		}

		void Skip(int count)
		{
			if (count > m_iLimit - m_iPos)
				throw new InvalidDataException("protobuf: truncated message");
			m_iPos += count;
		}
	}
}
