// Stands in for Google.Protobuf (the ILRuntime-trimmed runtime the generated classes in src/Protocol are written
// for): the non-generic IMessage, its parser, ByteString and the helpers the generated code calls.
using System;

namespace Google.Protobuf
{
	/// <summary>
	/// Unlike Google.Protobuf's IMessage, this one declares no Descriptor property, so a message
	/// here offers no reflection over its fields.
	/// </summary>
	public interface IMessage
	{
		void MergeFrom(CodedInputStream input);
		void WriteTo(CodedOutputStream output);
		int CalculateSize();
	}

	public sealed class MessageParser<T> where T : IMessage
	{
		readonly Func<T> m_kFactory;
		public MessageParser(Func<T> factory) { m_kFactory = factory; }
		internal T Create() { return m_kFactory(); }
		public T ParseFrom(byte[] data, int offset, int length)
		{
			T kMessage = m_kFactory();
			kMessage.MergeFrom(new CodedInputStream(data, offset, length));
			return kMessage;
		}
		public T ParseFrom(ByteString data) { return ParseFrom(data.m_kBytes, 0, data.Length); }
	}

	public static class MessageExtensions
	{
		public static byte[] ToByteArray(this IMessage message)
		{
			byte[] kBytes = new byte[message.CalculateSize()];
			CodedOutputStream kOutput = new CodedOutputStream(kBytes);
			message.WriteTo(kOutput);
			if (kOutput.Position != kBytes.Length)
				throw new InvalidOperationException("CalculateSize does not match the bytes written");
			return kBytes;
		}
		public static ByteString ToByteString(this IMessage message) { return new ByteString(message.ToByteArray()); }
	}

	/// <summary>Immutable bytes of a `bytes` field.</summary>
	public sealed class ByteString
	{
		internal readonly byte[] m_kBytes;
		internal ByteString(byte[] bytes) { m_kBytes = bytes; }
		public static readonly ByteString Empty = new ByteString(new byte[0]);
		public int Length { get { return m_kBytes.Length; } }
	}

	public static class ProtoPreconditions
	{
		public static T CheckNotNull<T>(T value, string name) where T : class
		{
			if (value == null)
				throw new ArgumentNullException(name);
			return value;
		}
	}
}
