/*
 * Pairs an int64 identifier in field 1 with a flag in field 2. Each is written as a varint only
 * when it is not 0 or false, and CalculateSize counts with the same rule.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	public sealed class MG_CG_RLT_LOCK_SKILL : IMessage
	{
		private static readonly MessageParser<MG_CG_RLT_LOCK_SKILL> _parser = new MessageParser<MG_CG_RLT_LOCK_SKILL>(() => new MG_CG_RLT_LOCK_SKILL());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CG_RLT_LOCK_SKILL> Parser
		{
			get
			{
				return MG_CG_RLT_LOCK_SKILL._parser;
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
				// Field 1 goes first with tag 8, then field 2 with tag 16. A message holding 0 and
				// false encodes to no bytes.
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
				// A true flag is always 2 bytes: one for tag 16 and one for the value 1.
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
				// Tag 8 sets the identifier and tag 16 the flag. All other tags are skipped, and a
				// repeated tag overwrites the earlier value.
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
