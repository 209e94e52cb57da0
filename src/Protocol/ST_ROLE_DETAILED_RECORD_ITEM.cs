/*
 * Holds one role's detailed record and converts it to and from protocol-buffer bytes. The record
 * has a logic id, a rank, a repeated list of skill records, coin, a name, portrait and frame ids,
 * level, experience, ladder score and tier, and win/loss round and streak counters. WriteTo emits
 * non-default fields in field-number order and writes the skill list in full at its place;
 * CalculateSize sums the same parts so enclosing length prefixes stay correct. MergeFrom reads
 * tags until the input ends and switches on the raw tag value. Field numbers run 1 to 3, then 5 to
 * 16, so field 4 has no member and any tag for it is skipped.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol {
	public sealed class ST_ROLE_DETAILED_RECORD_ITEM : pb::IMessage {
		public ST_ROLE_DETAILED_RECORD_ITEM() {
		}
		
		/// <summary>
		/// ParseFrom creates an instance through this factory and runs MergeFrom on it.
		/// </summary>
		static readonly pb::MessageParser<ST_ROLE_DETAILED_RECORD_ITEM> _parser = new pb::MessageParser<ST_ROLE_DETAILED_RECORD_ITEM>(() => new ST_ROLE_DETAILED_RECORD_ITEM());
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<ST_ROLE_DETAILED_RECORD_ITEM> Parser { get { return _parser; } }

		/// <summary>Field number for the "RoleLogicID" field.</summary>
		public const int RoleLogicIDFieldNumber = 1;
		/// <summary>
		/// Unset is 0; a non-zero value is written as an int64 varint under tag 8.
		/// </summary>
		long roleLogicID_;

		/// <summary> 玩家角色逻辑ID </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public long RoleLogicID {
			get { return roleLogicID_; }
			set {
				roleLogicID_ = value;
			}
		}

		/// <summary>Field number for the "Rank" field.</summary>
		public const int RankFieldNumber = 2;
		int rank_;

		/// <summary> 排名名次 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int Rank {
			get { return rank_; }
			set {
				rank_ = value;
			}
		}

		/// <summary>Field number for the "SkillRecordList" field.</summary>
		public const int SkillRecordListFieldNumber = 3;
		/// <summary>
		/// Tag 26 is field 3 with wire type 2; each skill record is written separately with its own
		/// tag and length prefix, not packed.
		/// </summary>
		static readonly pb::FieldCodec<global::Protocol.ST_SKILL_RECORD_ITEM> _repeated_skillRecordList_codec
            = pb::FieldCodec.ForMessage(26, global::Protocol.ST_SKILL_RECORD_ITEM.Parser);
        /// <summary>
        /// The list is readonly and reachable only through the getter; MergeFrom appends to it, so
        /// parsing into a reused instance accumulates records.
        /// </summary>
        readonly pbc::RepeatedField<global::Protocol.ST_SKILL_RECORD_ITEM> skillRecordList_ = new pbc::RepeatedField<global::Protocol.ST_SKILL_RECORD_ITEM>();

		/// <summary> 技能列表 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<global::Protocol.ST_SKILL_RECORD_ITEM> SkillRecordList {
			get { return skillRecordList_; }
		}
		
		/// <summary>Field number for the "Coin" field.</summary>
		public const int CoinFieldNumber = 5;
		/// <summary>
		/// Field 5 gives tag 40, which is 5 &lt;&lt; 3 with varint wire type 0.
		/// </summary>
		int coin_;

		/// <summary> 金币 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int Coin {
			get { return coin_; }
			set {
				coin_ = value;
			}
		}

		/// <summary>Field number for the "Name" field.</summary>
		public const int NameFieldNumber = 6;
		/// <summary>
		/// Assigning null throws; the empty string means unset and is not written.
		/// </summary>
		private string name_ = "";

		/// <summary> 昵称 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public string Name {
			get { return name_; }
			set {
				name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>Field number for the "CharacterHeadIconID" field.</summary>
		public const int CharacterHeadIconIDFieldNumber = 7;
		int characterHeadIconID_;

		/// <summary> 角色头像ID </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CharacterHeadIconID {
			get { return characterHeadIconID_; }
			set {
				characterHeadIconID_ = value;
			}
		}

		/// <summary>Field number for the "CharacterFrameID" field.</summary>
		public const int CharacterFrameIDFieldNumber = 8;
		int characterFrameID_;

		/// <summary> 角色头像框架ID </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CharacterFrameID {
			get { return characterFrameID_; }
			set {
				characterFrameID_ = value;
			}
		}

		/// <summary>Field number for the "Level" field.</summary>
		public const int LevelFieldNumber = 9;
		int level_;

		/// <summary> 等级 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int Level {
			get { return level_; }
			set {
				level_ = value;
			}
		}

		/// <summary>Field number for the "Exp" field.</summary>
		public const int ExpFieldNumber = 10;
		int exp_;
		
		/// <summary> 当前经验 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int Exp {
			get { return exp_; }
			set {
				exp_ = value;
			}
		}

		/// <summary>Field number for the "RoleRankScore" field.</summary>
		public const int RoleRankScoreFieldNumber = 11;
		int roleRankScore_;

		/// <summary> 天梯分数 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int RoleRankScore {
			get { return roleRankScore_; }
			set {
				roleRankScore_ = value;
			}
		}

		/// <summary>Field number for the "RoleRaceRank" field.</summary>
		public const int RoleRaceRankFieldNumber = 12;
		int roleRaceRank_;

		/// <summary> 角色天梯等级 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int RoleRaceRank {
			get { return roleRaceRank_; }
			set {
				roleRaceRank_ = value;
			}
		}

		/// <summary>Field number for the "WinRound" field.</summary>
		public const int WinRoundFieldNumber = 13;
		int winRound_;

		/// <summary> 胜利轮次 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int WinRound {
			get { return winRound_; }
			set {
				winRound_ = value;
			}
		}

		/// <summary>Field number for the "LoseRound" field.</summary>
		public const int LoseRoundFieldNumber = 14;
		int loseRound_;

		/// <summary> 失败轮次 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int LoseRound {
			get { return loseRound_; }
			set {
				loseRound_ = value;
			}
		}

		/// <summary>Field number for the "WinningStreak" field.</summary>
		public const int WinningStreakFieldNumber = 15;
		int winningStreak_;

		/// <summary> 连胜次数 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int WinningStreak {
			get { return winningStreak_; }
			set {
				winningStreak_ = value;
			}
		}

		/// <summary>Field number for the "LosingStreak" field.</summary>
		public const int LosingStreakFieldNumber = 16;
		/// <summary>
		/// Field 16 is the first field whose tag needs two varint bytes, and WriteTo and
		/// CalculateSize both allow for this.
		/// </summary>
		int losingStreak_;

		/// <summary> 连负次数 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int LosingStreak {
			get { return losingStreak_; }
			set {
				losingStreak_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void WriteTo(pb::CodedOutputStream output) 
        {
            // Scalars are emitted only when non-zero, so a newly constructed record, whose skill
            // list is also empty, writes no bytes.
            if (RoleLogicID != 0L) 
            {
                output.WriteRawTag(8);
                output.WriteInt64(RoleLogicID);
            }
            if (Rank != 0) 
            {
                output.WriteRawTag(16);
                output.WriteInt32(Rank);
            }
            // Written without a guard because RepeatedField.WriteTo emits nothing for an empty
            // list; placing it here keeps the output in field-number order.
            skillRecordList_.WriteTo(output, _repeated_skillRecordList_codec);
            if (Coin != 0) 
            {
                // Tags from 40 to 120 step by 8 because each field number is shifted left three
                // bits with wire type 0; a negative value such as Coin = -5 is written as 10
                // varint bytes.
                output.WriteRawTag(40);
                output.WriteInt32(Coin);
            }
            if (Name.Length != 0) 
            {
                output.WriteRawTag(50);
                output.WriteString(Name);
            }
            if (CharacterHeadIconID != 0) 
            {
                output.WriteRawTag(56);
                output.WriteInt32(CharacterHeadIconID);
            }
            if (CharacterFrameID != 0) 
            {
                output.WriteRawTag(64);
                output.WriteInt32(CharacterFrameID);
            }
            if (Level != 0) 
            {
                output.WriteRawTag(72);
                output.WriteInt32(Level);
            }
            if (Exp != 0) 
            {
                output.WriteRawTag(80);
                output.WriteInt32(Exp);
            }
            if (RoleRankScore != 0) 
            {
                output.WriteRawTag(88);
                output.WriteInt32(RoleRankScore);
            }
            if (RoleRaceRank != 0) 
            {
                output.WriteRawTag(96);
                output.WriteInt32(RoleRaceRank);
            }
            if (WinRound != 0) 
            {
                output.WriteRawTag(104);
                output.WriteInt32(WinRound);
            }
            if (LoseRound != 0) 
            {
                output.WriteRawTag(112);
                output.WriteInt32(LoseRound);
            }
            if (WinningStreak != 0) 
            {
                output.WriteRawTag(120);
                output.WriteInt32(WinningStreak);
            }
            if (LosingStreak != 0) 
            {
                // Field 16 as a varint tag is (16 << 3) | 0 = 128, which encodes as the two bytes
                // 0x80 0x01.
                output.WriteRawTag(128, 1);
                output.WriteInt32(LosingStreak);
            }
        }
		
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            // Every branch mirrors its check in WriteTo; for example, Level = 50 adds 1 + 1 = 2
            // and Exp = 1000 adds 1 + 2 = 3.
            if (RoleLogicID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleLogicID);
            }
            if (Rank != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
            }
            // Includes each element's tag, length prefix and body, and is 0 when the list is
            // empty.
            size += skillRecordList_.CalculateSize(_repeated_skillRecordList_codec);
            if (Coin != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Coin);
            }
            if (Name.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            }
            if (CharacterHeadIconID != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterHeadIconID);
            }
            if (CharacterFrameID != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterFrameID);
            }
            if (Level != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
            }
            if (Exp != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
            }
            if (RoleRankScore != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleRankScore);
            }
            if (RoleRaceRank != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleRaceRank);
            }
            if (WinRound != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinRound);
            }
            if (LoseRound != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LoseRound);
            }
            if (WinningStreak != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinningStreak);
            }
            if (LosingStreak != 0) {
                // Adds 2 instead of 1 because the tag for field 16 takes two bytes; LosingStreak =
                // 3 adds 3.
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(LosingStreak);
            }
            return size;
        }
		
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) 
        {
            uint tag;
            // ReadTag returns 0 at the end of input or at a nested message's length limit, which
            // ends the loop; fields may come in any order, and later values replace earlier ones.
            while ((tag = input.ReadTag()) != 0) 
            {
                switch(tag) 
                {
                    default:
                        // Catches unknown fields, field 4, and known field numbers sent with an
                        // unexpected wire type; their bytes are skipped and lost.
                        input.SkipLastField();
                        break;
                    case 8: {
                        RoleLogicID = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        Rank = input.ReadInt32();
                        break;
                    }
                    case 26: {
                        // Appends each record in arrival order rather than replacing the list.
                        skillRecordList_.AddEntriesFrom(input, _repeated_skillRecordList_codec);
                        break;
                    }
                    case 40: {
                        Coin = input.ReadInt32();
                        break;
                    }
                    case 50: {
                        Name = input.ReadString();
                        break;
                    }
                    case 56: {
                        CharacterHeadIconID = input.ReadInt32();
                        break;
                    }
                    case 64: {
                        CharacterFrameID = input.ReadInt32();
                        break;
                    }
                    case 72: {
                        Level = input.ReadInt32();
                        break;
                    }
                    case 80: {
                        Exp = input.ReadInt32();
                        break;
                    }
                    case 88: {
                        RoleRankScore = input.ReadInt32();
                        break;
                    }
                    case 96: {
                        RoleRaceRank = input.ReadInt32();
                        break;
                    }
                    case 104: {
                        WinRound = input.ReadInt32();
                        break;
                    }
                    case 112: {
                        LoseRound = input.ReadInt32();
                        break;
                    }
                    case 120: {
                        WinningStreak = input.ReadInt32();
                        break;
                    }
                    // ReadTag returns the decoded varint, so the two-byte tag 0x80 0x01 arrives as
                    // 128.
                    case 128: {
                        LosingStreak = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }
}
