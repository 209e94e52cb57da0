using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Diagnostics;

// Generated code. DO NOT EDIT!

namespace  Protocol
{

	public sealed class MG_CG_NOTIFY_ENHANCE_ROLE_EXP: IMessage
	{
		 private static readonly MessageParser<MG_CG_NOTIFY_ENHANCE_ROLE_EXP> _parser = new MessageParser<MG_CG_NOTIFY_ENHANCE_ROLE_EXP> (() => new MG_CG_NOTIFY_ENHANCE_ROLE_EXP());
		[DebuggerNonUserCode()]
		public static MessageParser<MG_CG_NOTIFY_ENHANCE_ROLE_EXP> Parser { get { return _parser; } }
		
		public const int RoleIDFieldNumber = 1;
		private long roleID_;
		[DebuggerNonUserCode()]
		public long RoleID {
			get { return roleID_; }
			set { roleID_ = value; }
		}
		
		public const int TickTimeFieldNumber = 2;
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
			if (TickTime != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(TickTime);
			}
		}
		
		[DebuggerNonUserCode()]
		public int CalculateSize() {
			int size = 0;
			if (RoleID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(RoleID);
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
						TickTime = input.ReadInt64();
						break;
					}
				}
			}
		}
		
	}
	
}
