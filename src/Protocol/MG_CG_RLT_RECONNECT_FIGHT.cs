using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Diagnostics;

// Generated code. DO NOT EDIT!

namespace  Protocol
{

	public sealed class MG_CG_RLT_RECONNECT_FIGHT: IMessage
	{
		 private static readonly MessageParser<MG_CG_RLT_RECONNECT_FIGHT> _parser = new MessageParser<MG_CG_RLT_RECONNECT_FIGHT> (() => new MG_CG_RLT_RECONNECT_FIGHT());
		[DebuggerNonUserCode()]
		public static MessageParser<MG_CG_RLT_RECONNECT_FIGHT> Parser { get { return _parser; } }
		
		public const int SucceedFieldNumber = 1;
		private bool succeed_;
		[DebuggerNonUserCode()]
		public bool Succeed {
			get { return succeed_; }
			set { succeed_ = value; }
		}
		
		[DebuggerNonUserCode()]
		public void WriteTo(CodedOutputStream output) {
			if (Succeed) {
				output.WriteRawTag(8);
				output.WriteBool(Succeed);
			}
		}
		
		[DebuggerNonUserCode()]
		public int CalculateSize() {
			int size = 0;
			if (Succeed) {
				size += 1 + 1;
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
						Succeed = input.ReadBool();
						break;
					}
				}
			}
		}
		
	}
	
}
