using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Diagnostics;

// Generated code. DO NOT EDIT!

namespace  Protocol
{

	public sealed class MG_CG_NOTIFY_ROLE_ASSET: IMessage
	{
		 private static readonly MessageParser<MG_CG_NOTIFY_ROLE_ASSET> _parser = new MessageParser<MG_CG_NOTIFY_ROLE_ASSET> (() => new MG_CG_NOTIFY_ROLE_ASSET());
		[DebuggerNonUserCode()]
		public static MessageParser<MG_CG_NOTIFY_ROLE_ASSET> Parser { get { return _parser; } }
		
		public const int RoleNameFieldNumber = 1;
		private string roleName_ = "";
		[DebuggerNonUserCode()]
		public string RoleName {
			get { return roleName_; }
			set { roleName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		
		public const int DetailedDataFieldNumber = 2;
		private ST_ROLE_DETAILED_DATA detailedData_;
		[DebuggerNonUserCode()]
		public ST_ROLE_DETAILED_DATA DetailedData {
			get { return detailedData_; }
			set { detailedData_ = value; }
		}
		
		public const int SeedFieldNumber = 3;
		private int seed_;
		[DebuggerNonUserCode()]
		public int Seed {
			get { return seed_; }
			set { seed_ = value; }
		}
		
		public const int FightLogicIDFieldNumber = 4;
		private long fightLogicID_;
		[DebuggerNonUserCode()]
		public long FightLogicID {
			get { return fightLogicID_; }
			set { fightLogicID_ = value; }
		}
		
		public const int MatchingBattleIDFieldNumber = 5;
		private int matchingBattleID_;
		[DebuggerNonUserCode()]
		public int MatchingBattleID {
			get { return matchingBattleID_; }
			set { matchingBattleID_ = value; }
		}
		
		public const int TickFieldNumber = 6;
		private long tick_;
		[DebuggerNonUserCode()]
		public long Tick {
			get { return tick_; }
			set { tick_ = value; }
		}
		
		[DebuggerNonUserCode()]
		public void WriteTo(CodedOutputStream output) {
			if (RoleName.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(RoleName);
			}
			if (detailedData_ != null) {
				output.WriteRawTag(18);
				output.WriteMessage(DetailedData);
			}
			if (Seed != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(Seed);
			}
			if (FightLogicID != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(FightLogicID);
			}
			if (MatchingBattleID != 0) {
				output.WriteRawTag(40);
				output.WriteInt32(MatchingBattleID);
			}
			if (Tick != 0L) {
				output.WriteRawTag(48);
				output.WriteInt64(Tick);
			}
		}
		
		[DebuggerNonUserCode()]
		public int CalculateSize() {
			int size = 0;
			if (RoleName.Length != 0) {
				size += 1 + CodedOutputStream.ComputeStringSize(RoleName);
			}
			if (detailedData_ != null) {
				size += 1 + CodedOutputStream.ComputeMessageSize(DetailedData);
			}
			if (Seed != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Seed);
			}
			if (FightLogicID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(FightLogicID);
			}
			if (MatchingBattleID != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(MatchingBattleID);
			}
			if (Tick != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(Tick);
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
					case 10:
					{
						RoleName = input.ReadString();
						break;
					}
					case 18:
					{
						if (detailedData_ == null) {
							detailedData_ = new ST_ROLE_DETAILED_DATA();
						}
						input.ReadMessage(detailedData_);
						break;
					}
					case 24:
					{
						Seed = input.ReadInt32();
						break;
					}
					case 32:
					{
						FightLogicID = input.ReadInt64();
						break;
					}
					case 40:
					{
						MatchingBattleID = input.ReadInt32();
						break;
					}
					case 48:
					{
						Tick = input.ReadInt64();
						break;
					}
				}
			}
		}
		
	}
	
}
