using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Diagnostics;

// Generated code. DO NOT EDIT!

namespace  Protocol
{

	/// <summary>发送交换技能指令</summary>

	public sealed class MG_CG_REQ_UPDATE_SKILL_POS: IMessage
	{
		 private static readonly MessageParser<MG_CG_REQ_UPDATE_SKILL_POS> _parser = new MessageParser<MG_CG_REQ_UPDATE_SKILL_POS> (() => new MG_CG_REQ_UPDATE_SKILL_POS());
		[DebuggerNonUserCode()]
		public static MessageParser<MG_CG_REQ_UPDATE_SKILL_POS> Parser { get { return _parser; } }
		
		public const int SourcePosFieldNumber = 1;
		private int sourcePos_;
		[DebuggerNonUserCode()]
		public int SourcePos {
			get { return sourcePos_; }
			set { sourcePos_ = value; }
		}
		
		public const int TargetPosFieldNumber = 2;
		private int targetPos_;
		[DebuggerNonUserCode()]
		public int TargetPos {
			get { return targetPos_; }
			set { targetPos_ = value; }
		}
		
		[DebuggerNonUserCode()]
		public void WriteTo(CodedOutputStream output) {
			if (SourcePos != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(SourcePos);
			}
			if (TargetPos != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(TargetPos);
			}
		}
		
		[DebuggerNonUserCode()]
		public int CalculateSize() {
			int size = 0;
			if (SourcePos != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(SourcePos);
			}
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
						SourcePos = input.ReadInt32();
						break;
					}
					case 16:
					{
						TargetPos = input.ReadInt32();
						break;
					}
				}
			}
		}
		
	}
	
}
