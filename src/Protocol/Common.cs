/*
 * Protobuf wire-format message classes for two player ranking lists and for skill requests and
 * replies: experience, level, stage, decompose and resolve. Each class keeps its fields in private
 * members. WriteTo emits each non-default field under a fixed one-byte tag, and CalculateSize adds
 * up the same parts in the same order, so a change to one must be matched in the other. MergeFrom
 * reads tags until the input ends and fills matching fields: scalars are overwritten, repeated
 * fields are appended, and unknown tags are skipped. Each class shares one static parser and,
 * where it has a list, one static codec across all its instances.
 */
using Google.Protobuf;
using System.Diagnostics;
using Google.Protobuf.Collections;
namespace Protocol {
  #region Messages
	/** MG_CG_RLT_WINNINGSTREAK_RANK 连胜玩家排行榜 MSGID:0x0992 */
	public sealed class MG_CG_RLT_WINNINGSTREAK_RANK : IMessage {
		/// <summary>
		/// The parser builds a fresh instance through the lambda and then fills it through
		/// MergeFrom, so each parse starts from zero values and an empty list instead of from a
		/// previous message.
		/// </summary>
		static readonly MessageParser<MG_CG_RLT_WINNINGSTREAK_RANK> _parser = new MessageParser<MG_CG_RLT_WINNINGSTREAK_RANK>(() => new MG_CG_RLT_WINNINGSTREAK_RANK());
		/// <summary>
		/// Tag 10 is field 1 with wire type 2, (1 &lt;&lt; 3) | 2, so each DB_ROLE_INFO goes out as
		/// its own length-prefixed record. This codec and case 10 in MergeFrom must agree on the
		/// tag, or entries are skipped as unknown.
		/// </summary>
		static readonly FieldCodec<DB_ROLE_INFO> _repeated_roleInfoList_codec = FieldCodec.ForMessage(10, DB_ROLE_INFO.Parser);
		/// <summary>
		/// The list is created once and has no setter, so callers add or clear entries in place
		/// rather than assigning a new list.
		/// </summary>
		private readonly RepeatedField<DB_ROLE_INFO> roleInfoList_ = new RepeatedField<DB_ROLE_INFO>();
		[DebuggerNonUserCodeAttribute]
		public static MessageParser<MG_CG_RLT_WINNINGSTREAK_RANK> Parser { get { return _parser; } }
		/// <summary>
		/// The constant is informational; the tag actually used on the wire is the one baked into
		/// the codec above.
		/// </summary>
		public const int RoleInfoListFieldNumber = 1;
		[DebuggerNonUserCodeAttribute]
		public RepeatedField<DB_ROLE_INFO> RoleInfoList {
			get { return roleInfoList_; }
		}

		[DebuggerNonUserCodeAttribute]
		public void WriteTo(CodedOutputStream output) {
			// An empty list writes no bytes, so a ranking with no players serializes to a
			// zero-length payload, matching the 0 from CalculateSize.
			roleInfoList_.WriteTo(output, _repeated_roleInfoList_codec);
		}

		[DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			size += roleInfoList_.CalculateSize(_repeated_roleInfoList_codec);
			return size;
		}

		[DebuggerNonUserCodeAttribute]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			// ReadTag returns 0 once the input is exhausted, which ends the loop; every other tag
			// picks exactly one branch below.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Unknown tags, including field 1 sent with an unexpected wire type, are
						// skipped instead of failing the parse.
						input.SkipLastField();
						break;
					case 10: {
						// Entries are appended, so merging the same bytes twice into one instance
						// doubles the list.
						roleInfoList_.AddEntriesFrom(input, _repeated_roleInfoList_codec);
						break;
					}
				}
			}
		}

	}

	/** MG_CG_RLT_WINFIRST_RANK 通杀玩家排行榜 MSGID:0x0994 */
	public sealed class MG_CG_RLT_WINFIRST_RANK : IMessage {
		static readonly MessageParser<MG_CG_RLT_WINFIRST_RANK> _parser = new MessageParser<MG_CG_RLT_WINFIRST_RANK>(() => new MG_CG_RLT_WINFIRST_RANK());
		/// <summary>
		/// This class has the same wire layout as the winning-streak ranking, a repeated
		/// DB_ROLE_INFO in field 1 under tag 10, so either class can parse the other's bytes.
		/// </summary>
		static readonly FieldCodec<DB_ROLE_INFO> _repeated_roleInfoList_codec = FieldCodec.ForMessage(10, DB_ROLE_INFO.Parser);
		private readonly RepeatedField<DB_ROLE_INFO> roleInfoList_ = new RepeatedField<DB_ROLE_INFO>();
		[DebuggerNonUserCodeAttribute]
		public static MessageParser<MG_CG_RLT_WINFIRST_RANK> Parser { get { return _parser; } }
		public const int RoleInfoListFieldNumber = 1;
		[DebuggerNonUserCodeAttribute]
		public RepeatedField<DB_ROLE_INFO> RoleInfoList {
			get { return roleInfoList_; }
		}

		[DebuggerNonUserCodeAttribute]
		public void WriteTo(CodedOutputStream output) {
			roleInfoList_.WriteTo(output, _repeated_roleInfoList_codec);
		}

		[DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			size += roleInfoList_.CalculateSize(_repeated_roleInfoList_codec);
			return size;
		}

		[DebuggerNonUserCodeAttribute]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						// Appends as in the winning-streak ranking; clear RoleInfoList first if an
						// instance is reused for a new parse.
						roleInfoList_.AddEntriesFrom(input, _repeated_roleInfoList_codec);
						break;
					}
				}
			}
		}

	}

	/** MG_CG_REQ_UPDATE_SKILL_EXP 请求增加XX技能能量XXXX===>Client MSGID:0x10AA */
	public sealed class MG_CG_REQ_UPDATE_SKILL_EXP : IMessage {
		static readonly MessageParser<MG_CG_REQ_UPDATE_SKILL_EXP> _parser = new MessageParser<MG_CG_REQ_UPDATE_SKILL_EXP>(() => new MG_CG_REQ_UPDATE_SKILL_EXP());
		[DebuggerNonUserCodeAttribute]
		public static MessageParser<MG_CG_REQ_UPDATE_SKILL_EXP> Parser { get { return _parser; } }
		public const int SkillLogicIDFieldNumber = 1;
		/// <summary>
		/// A value of 0 doubles as "not set", because WriteTo leaves zero out entirely.
		/// </summary>
		private long skillLogicID_;
		[DebuggerNonUserCodeAttribute]
		public long SkillLogicID {
			get { return skillLogicID_; }
			set {
				skillLogicID_ = value;
			}
		}
		public const int ExpFieldNumber = 2;
		private int exp_;
		[DebuggerNonUserCodeAttribute]
		public int Exp {
			get { return exp_; }
			set {
				exp_ = value;
			}
		}

		[DebuggerNonUserCodeAttribute]
		public void WriteTo(CodedOutputStream output) {
			// Zero is the default and is not written; the reader then keeps its own zero, so an
			// explicit 0 and an absent field cannot be told apart.
			if (SkillLogicID != 0L) {
				// Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0.
				output.WriteRawTag(8);
				output.WriteInt64(SkillLogicID);
			}
			if (Exp != 0) {
				// Tag 16 is field 2 as a varint: (2 << 3) | 0.
				output.WriteRawTag(16);
				output.WriteInt32(Exp);
			}
		}

		[DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (SkillLogicID != 0L) {
				// The 1 counts the tag byte, since any tag below 128 fits in one varint byte. For
				// example, SkillLogicID 300 needs 2 varint bytes, giving 3 in total.
				size += 1 + CodedOutputStream.ComputeInt64Size(SkillLogicID);
			}
			if (Exp != 0) {
				// A negative Exp is sign-extended to 64 bits, so -1 costs 10 bytes plus the tag,
				// 11 in all. This must match what WriteInt32 emits in WriteTo, or the computed
				// size and the written bytes disagree.
				size += 1 + CodedOutputStream.ComputeInt32Size(Exp);
			}
			return size;
		}

		[DebuggerNonUserCodeAttribute]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						// If the tag appears more than once, each read overwrites the last, so the
						// final value in the stream wins.
						SkillLogicID = input.ReadInt64();
						break;
					}
					case 16: {
						Exp = input.ReadInt32();
						break;
					}
				}
			}
		}

	}

	/** MG_CG_RLT_UPDATE_SKILL_EXP 请求增加XX技能能量XXXX===>CLIENT返回 MSGID:0x10AB */
	public sealed class MG_CG_RLT_UPDATE_SKILL_EXP : IMessage {
		static readonly MessageParser<MG_CG_RLT_UPDATE_SKILL_EXP> _parser = new MessageParser<MG_CG_RLT_UPDATE_SKILL_EXP>(() => new MG_CG_RLT_UPDATE_SKILL_EXP());
		[DebuggerNonUserCodeAttribute]
		public static MessageParser<MG_CG_RLT_UPDATE_SKILL_EXP> Parser { get { return _parser; } }
		/// <summary>
		/// The field numbers and types match the request class, so the reply is wire-identical to
		/// it and either can parse the other.
		/// </summary>
		public const int SkillLogicIDFieldNumber = 1;
		private long skillLogicID_;
		[DebuggerNonUserCodeAttribute]
		public long SkillLogicID {
			get { return skillLogicID_; }
			set {
				skillLogicID_ = value;
			}
		}
		public const int ExpFieldNumber = 2;
		private int exp_;
		[DebuggerNonUserCodeAttribute]
		public int Exp {
			get { return exp_; }
			set {
				exp_ = value;
			}
		}

		[DebuggerNonUserCodeAttribute]
		public void WriteTo(CodedOutputStream output) {
			// Fields are written in field-number order, but readers accept any order because
			// MergeFrom dispatches on each tag as it arrives.
			if (SkillLogicID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(SkillLogicID);
			}
			if (Exp != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Exp);
			}
		}

		[DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (SkillLogicID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(SkillLogicID);
			}
			if (Exp != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Exp);
			}
			return size;
		}

		[DebuggerNonUserCodeAttribute]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						SkillLogicID = input.ReadInt64();
						break;
					}
					case 16: {
						Exp = input.ReadInt32();
						break;
					}
				}
			}
		}

	}

	/** MG_CG_REQ_UPDATE_SKILL_LEVEL 请求升级XX技能XXXX===>Client MSGID:0x10A8 */
	public sealed class MG_CG_REQ_UPDATE_SKILL_LEVEL : IMessage {
		static readonly MessageParser<MG_CG_REQ_UPDATE_SKILL_LEVEL> _parser = new MessageParser<MG_CG_REQ_UPDATE_SKILL_LEVEL>(() => new MG_CG_REQ_UPDATE_SKILL_LEVEL());
		[DebuggerNonUserCodeAttribute]
		public static MessageParser<MG_CG_REQ_UPDATE_SKILL_LEVEL> Parser { get { return _parser; } }
		public const int SkillLogicIDFieldNumber = 1;
		private long skillLogicID_;
		[DebuggerNonUserCodeAttribute]
		public long SkillLogicID {
			get { return skillLogicID_; }
			set {
				skillLogicID_ = value;
			}
		}

		[DebuggerNonUserCodeAttribute]
		public void WriteTo(CodedOutputStream output) {
			// This is the only field, so a SkillLogicID of 0 serializes to an empty message, and
			// CalculateSize then returns 0.
			if (SkillLogicID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(SkillLogicID);
			}
		}

		[DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (SkillLogicID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(SkillLogicID);
			}
			return size;
		}

		[DebuggerNonUserCodeAttribute]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						// An empty input leaves SkillLogicID at its default of 0.
						SkillLogicID = input.ReadInt64();
						break;
					}
				}
			}
		}

	}

	/** MG_CG_RLT_UPDATE_SKILL_LEVEL 请求升级XX技能XXXX===>Client返回 MSGID:0x10A9 */
	public sealed class MG_CG_RLT_UPDATE_SKILL_LEVEL : IMessage {
		static readonly MessageParser<MG_CG_RLT_UPDATE_SKILL_LEVEL> _parser = new MessageParser<MG_CG_RLT_UPDATE_SKILL_LEVEL>(() => new MG_CG_RLT_UPDATE_SKILL_LEVEL());
		[DebuggerNonUserCodeAttribute]
		public static MessageParser<MG_CG_RLT_UPDATE_SKILL_LEVEL> Parser { get { return _parser; } }
		public const int SkillLogicIDFieldNumber = 1;
		private long skillLogicID_;
		[DebuggerNonUserCodeAttribute]
		public long SkillLogicID {
			get { return skillLogicID_; }
			set {
				skillLogicID_ = value;
			}
		}

		[DebuggerNonUserCodeAttribute]
		public void WriteTo(CodedOutputStream output) {
			// The layout matches MG_CG_REQ_UPDATE_SKILL_LEVEL: a single varint under tag 8.
			if (SkillLogicID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(SkillLogicID);
			}
		}

		[DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (SkillLogicID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(SkillLogicID);
			}
			return size;
		}

		[DebuggerNonUserCodeAttribute]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						SkillLogicID = input.ReadInt64();
						break;
					}
				}
			}
		}

	}

	/** MG_CG_REQ_UPDATE_SKILL_STAGE 请求晋升XX技能XXXX===>Client MSGID:0x10AC */
	public sealed class MG_CG_REQ_UPDATE_SKILL_STAGE : IMessage {
		static readonly MessageParser<MG_CG_REQ_UPDATE_SKILL_STAGE> _parser = new MessageParser<MG_CG_REQ_UPDATE_SKILL_STAGE>(() => new MG_CG_REQ_UPDATE_SKILL_STAGE());
		/// <summary>
		/// Tag 18 is field 2 with wire type 2. For an integer list, this makes the library write
		/// the longs packed: one tag, a byte-length prefix, then the varints back to back.
		/// </summary>
		static readonly FieldCodec<long> _repeated_matSkillLogicID_codec = FieldCodec.ForInt64(18);
		/// <summary>
		/// The material IDs keep insertion order and may contain duplicates, since nothing here
		/// checks them.
		/// </summary>
		private readonly RepeatedField<long> matSkillLogicID_ = new RepeatedField<long>();
		[DebuggerNonUserCodeAttribute]
		public static MessageParser<MG_CG_REQ_UPDATE_SKILL_STAGE> Parser { get { return _parser; } }
		public const int SkillLogicIDFieldNumber = 1;
		private long skillLogicID_;
		[DebuggerNonUserCodeAttribute]
		public long SkillLogicID {
			get { return skillLogicID_; }
			set {
				skillLogicID_ = value;
			}
		}
		public const int MatSkillLogicIDFieldNumber = 2;
		[DebuggerNonUserCodeAttribute]
		public RepeatedField<long> MatSkillLogicID {
			get { return matSkillLogicID_; }
		}

		[DebuggerNonUserCodeAttribute]
		public void WriteTo(CodedOutputStream output) {
			if (SkillLogicID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(SkillLogicID);
			}
			// The list follows field 1 in packed form, and an empty list writes nothing at all.
			matSkillLogicID_.WriteTo(output, _repeated_matSkillLogicID_codec);
		}

		[DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (SkillLogicID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(SkillLogicID);
			}
			// For a packed list this covers the tag, the length prefix and each varint. For
			// example, {1, 300} gives 1 tag + 1 length + 1 + 2 = 5 bytes.
			size += matSkillLogicID_.CalculateSize(_repeated_matSkillLogicID_codec);
			return size;
		}

		[DebuggerNonUserCodeAttribute]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						SkillLogicID = input.ReadInt64();
						break;
					}
					// Case 16 accepts field 2 sent unpacked, one tag per varint, and case 18 the
					// packed form; AddEntriesFrom reads either one and appends.
					case 16:
					case 18: {
						matSkillLogicID_.AddEntriesFrom(input, _repeated_matSkillLogicID_codec);
						break;
					}
				}
			}
		}

	}

	/** MG_CG_RLT_UPDATE_SKILL_STAGE 请求晋升XX技能XXXX===>CLIENT返回 MSGID:0x10AD */
	public sealed class MG_CG_RLT_UPDATE_SKILL_STAGE : IMessage {
		static readonly MessageParser<MG_CG_RLT_UPDATE_SKILL_STAGE> _parser = new MessageParser<MG_CG_RLT_UPDATE_SKILL_STAGE>(() => new MG_CG_RLT_UPDATE_SKILL_STAGE());
		/// <summary>
		/// This mirrors the request class's codec, so the reply packs field 2 the same way and
		/// shares its wire layout.
		/// </summary>
		static readonly FieldCodec<long> _repeated_matSkillLogicID_codec = FieldCodec.ForInt64(18);
		private readonly RepeatedField<long> matSkillLogicID_ = new RepeatedField<long>();
		[DebuggerNonUserCodeAttribute]
		public static MessageParser<MG_CG_RLT_UPDATE_SKILL_STAGE> Parser { get { return _parser; } }
		public const int SkillLogicIDFieldNumber = 1;
		private long skillLogicID_;
		[DebuggerNonUserCodeAttribute]
		public long SkillLogicID {
			get { return skillLogicID_; }
			set {
				skillLogicID_ = value;
			}
		}
		public const int MatSkillLogicIDFieldNumber = 2;
		[DebuggerNonUserCodeAttribute]
		public RepeatedField<long> MatSkillLogicID {
			get { return matSkillLogicID_; }
		}

		[DebuggerNonUserCodeAttribute]
		public void WriteTo(CodedOutputStream output) {
			if (SkillLogicID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(SkillLogicID);
			}
			matSkillLogicID_.WriteTo(output, _repeated_matSkillLogicID_codec);
		}

		[DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (SkillLogicID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(SkillLogicID);
			}
			size += matSkillLogicID_.CalculateSize(_repeated_matSkillLogicID_codec);
			return size;
		}

		[DebuggerNonUserCodeAttribute]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						SkillLogicID = input.ReadInt64();
						break;
					}
					case 16:
					case 18: {
						// Both encodings of field 2 land here and are appended to any entries
						// already present.
						matSkillLogicID_.AddEntriesFrom(input, _repeated_matSkillLogicID_codec);
						break;
					}
				}
			}
		}

	}

	/** MG_CG_REQ_DECOMPOSE_SKILL 请求分解XX技能XXXX===>Client MSGID:0x10B0 */
	public sealed class MG_CG_REQ_DECOMPOSE_SKILL : IMessage {
		static readonly MessageParser<MG_CG_REQ_DECOMPOSE_SKILL> _parser = new MessageParser<MG_CG_REQ_DECOMPOSE_SKILL>(() => new MG_CG_REQ_DECOMPOSE_SKILL());
		[DebuggerNonUserCodeAttribute]
		public static MessageParser<MG_CG_REQ_DECOMPOSE_SKILL> Parser { get { return _parser; } }
		public const int SkillLogicIDFieldNumber = 1;
		private long skillLogicID_;
		[DebuggerNonUserCodeAttribute]
		public long SkillLogicID {
			get { return skillLogicID_; }
			set {
				skillLogicID_ = value;
			}
		}

		[DebuggerNonUserCodeAttribute]
		public void WriteTo(CodedOutputStream output) {
			// Zero is omitted as in the other single-ID messages, so an ID of 0 yields an empty
			// payload.
			if (SkillLogicID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(SkillLogicID);
			}
		}

		[DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (SkillLogicID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(SkillLogicID);
			}
			return size;
		}

		[DebuggerNonUserCodeAttribute]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						// A later tag 8 overwrites an earlier one.
						SkillLogicID = input.ReadInt64();
						break;
					}
				}
			}
		}

	}

	/** MG_CG_RLT_DECOMPOSE_SKILL 请求分解XX技能XXXX===>Client返回 */
	public sealed class MG_CG_RLT_DECOMPOSE_SKILL : IMessage {
		static readonly MessageParser<MG_CG_RLT_DECOMPOSE_SKILL> _parser = new MessageParser<MG_CG_RLT_DECOMPOSE_SKILL>(() => new MG_CG_RLT_DECOMPOSE_SKILL());
		[DebuggerNonUserCodeAttribute]
		public static MessageParser<MG_CG_RLT_DECOMPOSE_SKILL> Parser { get { return _parser; } }
		public const int SkillLogicIDFieldNumber = 1;
		private long skillLogicID_;
		[DebuggerNonUserCodeAttribute]
		public long SkillLogicID {
			get { return skillLogicID_; }
			set {
				skillLogicID_ = value;
			}
		}

		[DebuggerNonUserCodeAttribute]
		public void WriteTo(CodedOutputStream output) {
			// This class encodes exactly like the decompose request, so the two payloads are
			// interchangeable on the wire.
			if (SkillLogicID != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(SkillLogicID);
			}
		}

		[DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (SkillLogicID != 0L) {
				size += 1 + CodedOutputStream.ComputeInt64Size(SkillLogicID);
			}
			return size;
		}

		[DebuggerNonUserCodeAttribute]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						SkillLogicID = input.ReadInt64();
						break;
					}
				}
			}
		}

	}

	/** MG_CG_REQ_RESOLVE_SKILL 请求以降低消耗的技能晶石升级XX技能XXXX===>Client MSGID:0x10B2 */
	public sealed class MG_CG_REQ_RESOLVE_SKILL : IMessage {
		static readonly MessageParser<MG_CG_REQ_RESOLVE_SKILL> _parser = new MessageParser<MG_CG_REQ_RESOLVE_SKILL>(() => new MG_CG_REQ_RESOLVE_SKILL());
		/// <summary>
		/// Here field 1 is a list, packed under tag 10. Bytes from a single-ID message above, which
		/// carry tag 8, still parse into this list through case 8 as a one-entry list.
		/// </summary>
		static readonly FieldCodec<long> _repeated_skillLogicID_codec = FieldCodec.ForInt64(10);
		private readonly RepeatedField<long> skillLogicID_ = new RepeatedField<long>();
		[DebuggerNonUserCodeAttribute]
		public static MessageParser<MG_CG_REQ_RESOLVE_SKILL> Parser { get { return _parser; } }
		public const int SkillLogicIDFieldNumber = 1;
		[DebuggerNonUserCodeAttribute]
		public RepeatedField<long> SkillLogicID {
			get { return skillLogicID_; }
		}
		public const int AutoResolveTypeFieldNumber = 2;
		private int autoResolveType_;
		[DebuggerNonUserCodeAttribute]
		public int AutoResolveType {
			get { return autoResolveType_; }
			set {
				autoResolveType_ = value;
			}
		}

		[DebuggerNonUserCodeAttribute]
		public void WriteTo(CodedOutputStream output) {
			skillLogicID_.WriteTo(output, _repeated_skillLogicID_codec);
			// AutoResolveType is written only when it is non-zero, after the list, under tag 16.
			if (AutoResolveType != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(AutoResolveType);
			}
		}

		[DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			size += skillLogicID_.CalculateSize(_repeated_skillLogicID_codec);
			if (AutoResolveType != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(AutoResolveType);
			}
			return size;
		}

		[DebuggerNonUserCodeAttribute]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					// Case 8 is the unpacked form (one varint per tag) and case 10 the packed
					// form; both append to the list.
					case 8:
					case 10: {
						skillLogicID_.AddEntriesFrom(input, _repeated_skillLogicID_codec);
						break;
					}
					case 16: {
						// The last occurrence of tag 16 wins.
						AutoResolveType = input.ReadInt32();
						break;
					}
				}
			}
		}

	}

	/** MG_CG_RLT_RESOLVE_SKILL 请求以降低消耗的技能晶石升级XX技能XXXX===>CLIENT返回 MSGID:0x10B3 */
	public sealed class MG_CG_RLT_RESOLVE_SKILL : IMessage {
		static readonly MessageParser<MG_CG_RLT_RESOLVE_SKILL> _parser = new MessageParser<MG_CG_RLT_RESOLVE_SKILL>(() => new MG_CG_RLT_RESOLVE_SKILL());
		static readonly FieldCodec<long> _repeated_skillLogicID_codec = FieldCodec.ForInt64(10);
		private readonly RepeatedField<long> skillLogicID_ = new RepeatedField<long>();
		[DebuggerNonUserCodeAttribute]
		public static MessageParser<MG_CG_RLT_RESOLVE_SKILL> Parser { get { return _parser; } }
		public const int SkillLogicIDFieldNumber = 1;
		[DebuggerNonUserCodeAttribute]
		public RepeatedField<long> SkillLogicID {
			get { return skillLogicID_; }
		}
		/// <summary>
		/// In this reply, field 2 is SkillPieces and AutoResolveType moves to field 3. The
		/// request's AutoResolveType, tag 16, would therefore be read as SkillPieces if request
		/// bytes were parsed with this class.
		/// </summary>
		public const int SkillPiecesFieldNumber = 2;
		private int skillPieces_;
		[DebuggerNonUserCodeAttribute]
		public int SkillPieces {
			get { return skillPieces_; }
			set {
				skillPieces_ = value;
			}
		}
		public const int AutoResolveTypeFieldNumber = 3;
		private int autoResolveType_;
		[DebuggerNonUserCodeAttribute]
		public int AutoResolveType {
			get { return autoResolveType_; }
			set {
				autoResolveType_ = value;
			}
		}

		[DebuggerNonUserCodeAttribute]
		public void WriteTo(CodedOutputStream output) {
			skillLogicID_.WriteTo(output, _repeated_skillLogicID_codec);
			if (SkillPieces != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(SkillPieces);
			}
			if (AutoResolveType != 0) {
				// Tag 24 is field 3 as a varint: (3 << 3) | 0.
				output.WriteRawTag(24);
				output.WriteInt32(AutoResolveType);
			}
		}

		[DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			// The list size covers its tag, length prefix and varints, and is 0 when the list is
			// empty; each scalar then adds 1 tag byte plus its varint length.
			size += skillLogicID_.CalculateSize(_repeated_skillLogicID_codec);
			if (SkillPieces != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(SkillPieces);
			}
			if (AutoResolveType != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(AutoResolveType);
			}
			return size;
		}

		[DebuggerNonUserCodeAttribute]
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8:
					case 10: {
						skillLogicID_.AddEntriesFrom(input, _repeated_skillLogicID_codec);
						break;
					}
					case 16: {
						SkillPieces = input.ReadInt32();
						break;
					}
					// An input without tag 24 leaves AutoResolveType at 0.
					case 24: {
						AutoResolveType = input.ReadInt32();
						break;
					}
				}
			}
		}

	}
  #endregion
}
