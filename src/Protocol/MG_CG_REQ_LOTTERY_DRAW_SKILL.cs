/*
 * Carries three int32 values in fields 1, 2 and 3, each sent only when non-zero. WriteTo emits
 * them in field order, and CalculateSize adds one tag byte plus the varint length for each field
 * present. MergeFrom accepts the fields in any order.
 */
using Google.Protobuf;
using System;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	public sealed class MG_CG_REQ_LOTTERY_DRAW_SKILL : IMessage
	{
		private static readonly MessageParser<MG_CG_REQ_LOTTERY_DRAW_SKILL> _parser = new MessageParser<MG_CG_REQ_LOTTERY_DRAW_SKILL>(() => new MG_CG_REQ_LOTTERY_DRAW_SKILL());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CG_REQ_LOTTERY_DRAW_SKILL> Parser
		{
			get
			{
				return MG_CG_REQ_LOTTERY_DRAW_SKILL._parser;
			}
		}
		public const int ConfigIDFieldNumber = 1;
		private int configID_;
		[DebuggerNonUserCode]
		public int ConfigID
		{
			get
			{
				return this.configID_;
			}
			set
			{
				this.configID_ = value;
			}
		}
		public const int CountFieldNumber = 2;
		private int count_;
		[DebuggerNonUserCode]
		public int Count
		{
			get
			{
				return this.count_;
			}
			set
			{
				this.count_ = value;
			}
		}
		public const int DiscountCountFieldNumber = 3;
		private int discountCount_;
		[DebuggerNonUserCode]
		public int DiscountCount
		{
			get
			{
				return this.discountCount_;
			}
			set
			{
				this.discountCount_ = value;
			}
		}
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			// Tags 8, 16 and 24 are fields 1, 2 and 3 with the varint wire type, that is, the
			// field number times 8.
			if (this.ConfigID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.ConfigID);
			}
			if (this.Count != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.Count);
			}
			if (this.DiscountCount != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(this.DiscountCount);
			}
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			// Worked size: ConfigID 5, Count 10 and DiscountCount 0 give (1 + 1) + (1 + 1) + 0 = 4
			// bytes.
			if (this.ConfigID != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.ConfigID);
			}
			if (this.Count != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.Count);
			}
			if (this.DiscountCount != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.DiscountCount);
			}
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			// Stops when ReadTag reports the end of input with 0. Unrecognised tags are passed
			// over rather than failing the parse, and fields that never arrive stay 0.
			while ((num = input.ReadTag()) != 0u)
			{
				uint num2 = num;
				if (num2 != 8u)
				{
					if (num2 != 16u)
					{
						if (num2 != 24u)
						{
							input.SkipLastField();
						}
						else
						{
							this.DiscountCount = input.ReadInt32();
						}
					}
					else
					{
						this.Count = input.ReadInt32();
					}
				}
				else
				{
					this.ConfigID = input.ReadInt32();
				}
			}
		}
	}
	#endregion
}
