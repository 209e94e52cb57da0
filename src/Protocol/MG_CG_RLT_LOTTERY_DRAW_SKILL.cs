/*
 * Carries three int32 values in fields 1 to 3, each omitted on the wire when zero. WriteTo writes
 * them in field order and CalculateSize sums one tag byte plus the varint size for each. MergeFrom
 * reads them back in whatever order they appear.
 */
using Google.Protobuf;
using System;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	public sealed class MG_CG_RLT_LOTTERY_DRAW_SKILL : IMessage
	{
		private static readonly MessageParser<MG_CG_RLT_LOTTERY_DRAW_SKILL> _parser = new MessageParser<MG_CG_RLT_LOTTERY_DRAW_SKILL>(() => new MG_CG_RLT_LOTTERY_DRAW_SKILL());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CG_RLT_LOTTERY_DRAW_SKILL> Parser
		{
			get
			{
				return MG_CG_RLT_LOTTERY_DRAW_SKILL._parser;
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
			// Tag 8, 16 or 24 equals the field number shifted left by 3 with wire type 0, the
			// varint type.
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
			// Example: ConfigID 1000, Count 1 and DiscountCount 0 cost (1 + 2) + (1 + 1) = 5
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
			// Reading ends at tag 0. Unknown tags are skipped, and any field that is not sent
			// keeps its value, which is 0 on a freshly parsed instance.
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
