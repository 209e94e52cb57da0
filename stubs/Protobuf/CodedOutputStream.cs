// Stands in for Google.Protobuf's CodedOutputStream: writes standard protobuf wire data into a byte array
// sized by CalculateSize, and the static Compute*Size helpers the generated code uses for that size.
using System.Text;

namespace Google.Protobuf
{
	public sealed class CodedOutputStream
	{
		readonly byte[] m_kBuffer;
		internal int Position;

		internal CodedOutputStream(byte[] buffer) { m_kBuffer = buffer; }

		public void WriteRawTag(byte b1) { m_kBuffer[Position++] = b1; }
		public void WriteRawTag(byte b1, byte b2) { WriteRawTag(b1); WriteRawTag(b2); }

		// A negative int32 is sign-extended to 64 bits, so it takes 10 bytes as in standard protobuf.
		public void WriteInt32(int value) { WriteRawVarint64((ulong)(long)value); }
		public void WriteInt64(long value) { WriteRawVarint64((ulong)value); }
		public void WriteBool(bool value) { WriteRawVarint64(value ? 1UL : 0UL); }
		public void WriteEnum(int value) { WriteInt32(value); }

		public void WriteString(string value)
		{
			int iLength = Encoding.UTF8.GetByteCount(value);
			WriteRawVarint64((ulong)iLength);
			Position += Encoding.UTF8.GetBytes(value, 0, value.Length, m_kBuffer, Position);
		}

		public void WriteBytes(ByteString value)
		{
			WriteRawVarint64((ulong)value.Length);
			System.Buffer.BlockCopy(value.m_kBytes, 0, m_kBuffer, Position, value.Length);
			Position += value.Length;
		}

		public void WriteMessage(IMessage value)
		{
			WriteRawVarint64((ulong)value.CalculateSize());
			value.WriteTo(this);
		}

		internal void WriteRawVarint64(ulong value)
		{
			while (value >= 0x80)
			{
				m_kBuffer[Position++] = (byte)(value | 0x80);
				value >>= 7;
			}
			m_kBuffer[Position++] = (byte)value;
		}

		public static int ComputeInt32Size(int value) { return ComputeRawVarint64Size((ulong)(long)value); }
		public static int ComputeInt64Size(long value) { return ComputeRawVarint64Size((ulong)value); }
		public static int ComputeEnumSize(int value) { return ComputeInt32Size(value); }
		public static int ComputeStringSize(string value) { return ComputeLengthSize(Encoding.UTF8.GetByteCount(value)); }
		public static int ComputeBytesSize(ByteString value) { return ComputeLengthSize(value.Length); }
		public static int ComputeMessageSize(IMessage value) { return ComputeLengthSize(value.CalculateSize()); }

		/// <summary>Size of a length prefix plus the `length` bytes after it.</summary>
		internal static int ComputeLengthSize(int length) { return ComputeRawVarint64Size((ulong)length) + length; }

		internal static int ComputeRawVarint64Size(ulong value)
		{
			int iSize = 1;
			while (value >= 0x80)
			{
				value >>= 7;
				iSize++;
			}
			return iSize;
		}
	}
}
