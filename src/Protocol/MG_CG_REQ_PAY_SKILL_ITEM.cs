using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Diagnostics;

// Generated code. DO NOT EDIT!

namespace  Protocol
{

	public sealed class MG_CG_REQ_PAY_SKILL_ITEM: IMessage
	{
		 private static readonly MessageParser<MG_CG_REQ_PAY_SKILL_ITEM> _parser = new MessageParser<MG_CG_REQ_PAY_SKILL_ITEM> (() => new MG_CG_REQ_PAY_SKILL_ITEM());
		[DebuggerNonUserCode()]
		public static MessageParser<MG_CG_REQ_PAY_SKILL_ITEM> Parser { get { return _parser; } }
		
		public const int TargetPosFieldNumber = 1;
		private int targetPos_;
		[DebuggerNonUserCode()]
		public int TargetPos {
			get { return targetPos_; }
			set { targetPos_ = value; }
		}
		
		[DebuggerNonUserCode()]
		public void WriteTo(CodedOutputStream output) {
			if (TargetPos != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(TargetPos);
			}
		}
		
		[DebuggerNonUserCode()]
		public int CalculateSize() {
			int size = 0;
			if (TargetPos != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(TargetPos);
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
						TargetPos = input.ReadInt32();
						break;
					}
				}
			}
		}
		
	}
	
}
