/*
 * Holds a single int32 count in field 1, written as tag 8 plus a varint only when non-zero and
 * read back by MergeFrom.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	public sealed class MG_CG_RLT_BUY_DIAMOND : IMessage
	{
		private static readonly MessageParser<MG_CG_RLT_BUY_DIAMOND> _parser = new MessageParser<MG_CG_RLT_BUY_DIAMOND>(() => new MG_CG_RLT_BUY_DIAMOND());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CG_RLT_BUY_DIAMOND> Parser
		{
			get
			{
				return MG_CG_RLT_BUY_DIAMOND._parser;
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
			// Skipping zero keeps the message empty in the default case. On decode, the missing
			// field leaves itemCount_ at 0.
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
				// Negative values are sign-extended to 10 varint bytes, so -1 costs 11 bytes,
				// while 1 costs 2.
				num += 1 + CodedOutputStream.ComputeInt32Size(this.ItemCount);
			}
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			// The loop ends when ReadTag returns 0 at the end of the stream. Other tags are
			// skipped, and the last field 1 read wins.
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
