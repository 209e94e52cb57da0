using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Diagnostics;

// Generated code. DO NOT EDIT!

namespace  Protocol
{

	public sealed class MG_CG_NOTIFY_UPDATE_SKILL_POS: IMessage
	{
		 private static readonly MessageParser<MG_CG_NOTIFY_UPDATE_SKILL_POS> _parser = new MessageParser<MG_CG_NOTIFY_UPDATE_SKILL_POS> (() => new MG_CG_NOTIFY_UPDATE_SKILL_POS());
		[DebuggerNonUserCode()]
		public static MessageParser<MG_CG_NOTIFY_UPDATE_SKILL_POS> Parser { get { return _parser; } }
		
		public const int RoleIDFieldNumber = 1;
		private long roleID_;
		[DebuggerNonUserCode()]
		public long RoleID {
			get { return roleID_; }
			set { roleID_ = value; }
		}
		
		public const int SourcePosFieldNumber = 2;
		private int sourcePos_;
		[DebuggerNonUserCode()]
		public int SourcePos {
			get { return sourcePos_; }
			set { sourcePos_ = value; }
		}
		
		public const int TargetPosFieldNumber = 3;
		private int targetPos_;
		[DebuggerNonUserCode()]
		public int TargetPos {
			get { return targetPos_; }
			set { targetPos_ = value; }
		}
		
		public const int TickTimeFieldNumber = 4;
		private long tickTime_;
		[DebuggerNonUserCode()]
		public long TickTime {
			get { return tickTime_; }
			set { tickTime_ = value; }
		}
		
		[DebuggerNonUserCode()]
		public void WriteTo(CodedOutputStream output) {
			if (RoleID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(RoleID);
			}
			if (SourcePos != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(SourcePos);
			}
			if (TargetPos != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(TargetPos);
			}
			if (TickTime != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(TickTime);
			}
		}
		
		[DebuggerNonUserCode()]
		public int CalculateSize() {
			int size = 0;
			if (RoleID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(RoleID);
			}
			if (SourcePos != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(SourcePos);
			}
			if (TargetPos != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(TargetPos);
			}
			if (TickTime != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(TickTime);
			}
			return size;
		}
		
		[DebuggerNonUserCode()]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						RoleID = input.ReadInt64();
						break;
					}
					case 16:
					{
						SourcePos = input.ReadInt32();
						break;
					}
					case 24:
					{
						TargetPos = input.ReadInt32();
						break;
					}
					case 32:
					{
						TickTime = input.ReadInt64();
						break;
					}
				}
			}
		}
		
	}
	
}
