/*
 * Stores one int32 count in field 1, encoding it as a varint after tag 8 and omitting it when it
 * equals zero.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	public sealed class MG_CG_RLT_BUY_GOLD : IMessage
	{
		private static readonly MessageParser<MG_CG_RLT_BUY_GOLD> _parser = new MessageParser<MG_CG_RLT_BUY_GOLD>(() => new MG_CG_RLT_BUY_GOLD());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CG_RLT_BUY_GOLD> Parser
		{
			get
			{
				return MG_CG_RLT_BUY_GOLD._parser;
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
			// Only a non-zero count is written. CalculateSize uses the same test so the two stay
			// in step.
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
				// The 1 is the tag byte. For example, a count of 127 fits in one varint byte for 2
				// bytes in total, while 128 needs 3.
				num += 1 + CodedOutputStream.ComputeInt32Size(this.ItemCount);
			}
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			// Every tag other than 8 is skipped with SkipLastField, and reading stops at the 0 tag
			// that marks the end of input.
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
