/*
 * Holds one int32 count in field 1 and reads and writes it as a varint, omitting it entirely when
 * it is zero.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	public sealed class MG_CG_REQ_BUY_GOLD : IMessage
	{
		private static readonly MessageParser<MG_CG_REQ_BUY_GOLD> _parser = new MessageParser<MG_CG_REQ_BUY_GOLD>(() => new MG_CG_REQ_BUY_GOLD());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CG_REQ_BUY_GOLD> Parser
		{
			get
			{
				return MG_CG_REQ_BUY_GOLD._parser;
			}
		}
		public const int ItemCountFieldNumber = 1;
		private int itemCount_;
		[DebuggerNonUserCode]
		public int ItemCount
		{
			get
			{
				return this.itemCount_;
			}
			set
			{
				this.itemCount_ = value;
			}
		}
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			// Tag 8 is field 1 with the varint wire type. A zero count produces an empty message.
			if (this.ItemCount != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.ItemCount);
			}
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			if (this.ItemCount != 0)
			{
				// For example, a count of 5 needs 1 tag byte + 1 varint byte = 2 bytes, and a
				// count of 200 needs 1 + 2 = 3.
				num += 1 + CodedOutputStream.ComputeInt32Size(this.ItemCount);
			}
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			// Loops until ReadTag yields 0 at the end of input. Any tag but 8 is skipped, and a
			// later field 1 replaces an earlier one.
			while ((num = input.ReadTag()) != 0u)
			{
				uint num2 = num;
				if (num2 != 8u)
				{
					input.SkipLastField();
				}
				else
				{
					this.ItemCount = input.ReadInt32();
				}
			}
		}
	}
	#endregion
}
