/*
 * Describes one skill entry (config id, star level, level and stage) as four int32 fields with
 * varint encoding under tags 8, 16, 24 and 32. It is the element type of the skill list in
 * ST_ROLE_DETAILED_RECORD_ITEM, which writes each entry after a length prefix computed by
 * CalculateSize, so CalculateSize and WriteTo must agree byte for byte.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol {
	public sealed class ST_SKILL_RECORD_ITEM : pb::IMessage {
		public ST_SKILL_RECORD_ITEM() {

		}
		/// <summary>
		/// The enclosing list's codec uses this parser to create and fill each element as it is
		/// read.
		/// </summary>
		static readonly pb::MessageParser<ST_SKILL_RECORD_ITEM> _parser = new pb::MessageParser<ST_SKILL_RECORD_ITEM>(() => new ST_SKILL_RECORD_ITEM());
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<ST_SKILL_RECORD_ITEM> Parser { get { return _parser; } }

		/// <summary>Field number for the "ConfigID" field.</summary>
		public const int ConfigIDFieldNumber = 1;
		/// <summary>
		/// Zero doubles as unset for every field here; a skill whose four values are all 0 writes
		/// no bytes of its own but still appears in the enclosing list as a tag plus a zero length.
		/// </summary>
		int configID_;

		/// <summary> 技能ID </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int ConfigID {
			get { return configID_; }
			set {
				configID_ = value;
			}
		}

		/// <summary>Field number for the "StarLevel" field.</summary>
		public const int StarLevelFieldNumber = 2;
		int starLevel_;

		/// <summary> 当前星级 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int StarLevel {
			get { return starLevel_; }
			set {
				starLevel_ = value;
			}
		}

		/// <summary>Field number for the "Level" field.</summary>
		public const int LevelFieldNumber = 3;
		int level_;

		/// <summary> 当前等级 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int Level {
			get { return level_; }
			set {
				level_ = value;
			}
		}

		/// <summary>Field number for the "Stage" field.</summary>
		public const int StageFieldNumber = 4;
		int stage_;

		/// <summary> 当前阶级 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int Stage {
			get { return stage_; }
			set {
				stage_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void WriteTo(pb::CodedOutputStream output) 
        {
            // Fields are written in number order, and each only when it is non-zero.
            if (ConfigID != 0) 
            {
                output.WriteRawTag(8);
                // Values below 128 take one varint byte and 1001 takes two, so ConfigID = 1001
                // costs 3 bytes with its tag.
                output.WriteInt32(ConfigID);
            }
            if (StarLevel != 0) 
            {
                output.WriteRawTag(16);
                output.WriteInt32(StarLevel);
            }
            if (Level != 0) 
            {
                output.WriteRawTag(24);
                output.WriteInt32(Level);
            }
            if (Stage != 0) 
            {
                output.WriteRawTag(32);
                output.WriteInt32(Stage);
            }
        }
		
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() 
        {
            int size = 0;
            // Worked total: ConfigID 1001, StarLevel 3, Level 0 and Stage 1 give 3 + 2 + 0 + 2 =
            // 7.
            if (ConfigID != 0) 
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
            }
            if (StarLevel != 0) 
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(StarLevel);
            }
            if (Level != 0) 
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
            }
            if (Stage != 0) 
            {
                // A negative value counts 1 + 10, which matches the sign-extended varint that
                // WriteInt32 produces.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stage);
            }
            return size;
        }
		
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) 
        {
            uint tag;
            // Reads until ReadTag returns 0, which, inside the enclosing list, happens at the end
            // of this element's length-limited span.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Fields numbered above 4 and tags with an unexpected wire type are
                        // skipped and discarded.
                        input.SkipLastField();
                        break;
                    case 8: {
                        ConfigID = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        StarLevel = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        Level = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        Stage = input.ReadInt32();
                        break;
                    }
                }
            }
        }

	}
}
