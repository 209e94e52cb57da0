// Stands in for Google.Protobuf's FieldCodec and Google.Protobuf.Collections.RepeatedField: how one element
// of a repeated field is read, written and sized, and the list that reads packed and unpacked forms and
// writes int32/int64 packed when the codec's tag has wire type 2.
using System;
using System.Collections.ObjectModel;

namespace Google.Protobuf
{
	public sealed class FieldCodec<T>
	{
		internal readonly uint Tag;
		internal readonly bool Packable;
		internal readonly Func<CodedInputStream, T> Read;
		internal readonly Action<CodedOutputStream, T> Write;
		internal readonly Func<T, int> Size;

		internal FieldCodec(uint tag, bool packable, Func<CodedInputStream, T> read, Action<CodedOutputStream, T> write, Func<T, int> size)
		{
			Tag = tag;
			Packable = packable;
			Read = read;
			Write = write;
			Size = size;
		}
	}

	public static class FieldCodec
	{
		public static FieldCodec<int> ForInt32(uint tag)
		{
			return new FieldCodec<int>(tag, true, i => i.ReadInt32(), (o, v) => o.WriteInt32(v), CodedOutputStream.ComputeInt32Size);
		}

		public static FieldCodec<long> ForInt64(uint tag)
		{
			return new FieldCodec<long>(tag, true, i => i.ReadInt64(), (o, v) => o.WriteInt64(v), CodedOutputStream.ComputeInt64Size);
		}

		public static FieldCodec<T> ForMessage<T>(uint tag, MessageParser<T> parser) where T : class, IMessage
		{
			return new FieldCodec<T>(tag, false, i => { T kMessage = parser.Create(); i.ReadMessage(kMessage); return kMessage; },
				(o, v) => o.WriteMessage(v), v => CodedOutputStream.ComputeMessageSize(v));
		}
	}
}

namespace Google.Protobuf.Collections
{
	/// <summary>
	/// Adding null is allowed here, unlike Google.Protobuf's RepeatedField, which throws
	/// ArgumentNullException.
	/// </summary>
	public sealed class RepeatedField<T> : Collection<T>
	{
		static bool IsPacked(FieldCodec<T> codec) { return codec.Packable && (codec.Tag & 7) == 2; }

		/// <summary>Reads the field whose tag was just read: a packed block, or one element.</summary>
		public void AddEntriesFrom(CodedInputStream input, FieldCodec<T> codec)
		{
			if (codec.Packable && (input.LastTag & 7) == 2)
			{
				int iOldLimit = input.PushLimit(input.ReadLength());
				while (!input.AtLimit)
					Add(codec.Read(input));
				input.PopLimit(iOldLimit);
			}
			else
				Add(codec.Read(input));
		}

		public void WriteTo(CodedOutputStream output, FieldCodec<T> codec)
		{
			if (Count == 0)
				return;
			if (IsPacked(codec))
			{
				output.WriteRawVarint64(codec.Tag);
				output.WriteRawVarint64((ulong)DataSize(codec));
				foreach (T kValue in this)
					codec.Write(output, kValue);
				return;
			}
			foreach (T kValue in this)
			{
				output.WriteRawVarint64(codec.Tag);
				codec.Write(output, kValue);
			}
		}

		public int CalculateSize(FieldCodec<T> codec)
		{
			if (Count == 0)
				return 0;
			int iTagSize = CodedOutputStream.ComputeRawVarint64Size(codec.Tag);
			if (IsPacked(codec))
				return iTagSize + CodedOutputStream.ComputeLengthSize(DataSize(codec));
			return Count * iTagSize + DataSize(codec);
		}

		int DataSize(FieldCodec<T> codec)
		{
			int iSize = 0;
			foreach (T kValue in this)
				iSize += codec.Size(kValue);
			return iSize;
		}
	}
}
