/*
 * Encodes an int64 identifier in field 1 and a flag in field 2, each written only when it differs
 * from its default of 0 or false. CalculateSize applies the same conditions, so its count matches
 * the output of WriteTo.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	public sealed class MG_CG_REQ_LOCK_SKILL : IMessage
	{
		private static readonly MessageParser<MG_CG_REQ_LOCK_SKILL> _parser = new MessageParser<MG_CG_REQ_LOCK_SKILL>(() => new MG_CG_REQ_LOCK_SKILL());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CG_REQ_LOCK_SKILL> Parser
		{
			get
			{
				return MG_CG_REQ_LOCK_SKILL._parser;
			}
		}
		public const int SkillLogicIDFieldNumber = 1;
		private long skillLogicID_;
		[DebuggerNonUserCode]
		public long SkillLogicID
		{
			get
			{
				return this.skillLogicID_;
			}
			set
			{
				this.skillLogicID_ = value;
			}
		}
		public const int IsLockFieldNumber = 2;
		private bool isLock_;
		[DebuggerNonUserCode]
		public bool IsLock
		{
			get
			{
				return this.isLock_;
			}
			set
			{
				this.isLock_ = value;
			}
		}
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			if (this.SkillLogicID != 0L)
			{
				// Tag 8 is field 1 as a varint, and tag 16 below is field 2 as a varint.
				output.WriteRawTag(8);
				output.WriteInt64(this.SkillLogicID);
			}
			if (this.IsLock)
			{
				output.WriteRawTag(16);
				output.WriteBool(this.IsLock);
			}
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			if (this.SkillLogicID != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(this.SkillLogicID);
			}
			if (this.IsLock)
			{
				// A true flag always takes two bytes: the tag byte 16 and a one-byte varint 1.
				num += 2;
			}
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				uint num2 = num;
				// Tags other than 8 and 16 are skipped. Fields may arrive in any order, and the
				// last occurrence of each wins.
				if (num2 != 8u)
				{
					if (num2 != 16u)
					{
						input.SkipLastField();
					}
					else
					{
						this.IsLock = input.ReadBool();
					}
				}
				else
				{
					this.SkillLogicID = input.ReadInt64();
				}
			}
		}
	}
	#endregion
}
