/*
 * Defines protobuf message types for fight flow and for changing a role's name, character and head
 * icon, each with hand-written wire-format serialization. In each type, CalculateSize predicts
 * exactly how many bytes WriteTo will emit, so the two must cover the same fields under the same
 * conditions, in field-number order. MergeFrom reads tags until the input ends and hands each one
 * to its field, skipping tags it does not know. Scalars equal to zero and empty strings are not
 * written, so a receiver reads them back as defaults. Each static Parser builds a fresh empty
 * instance per parse and fills it through MergeFrom.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol
{
    /// <summary>
    /// Start-of-fight payload with six fields numbered 1 to 6; field 3 is a repeated list of nested
    /// ST_FIGHT_ROLE_INFO messages, and the others are varint-encoded integers.
    /// </summary>
    public sealed class MG_CG_NOTIFY_FIGHT_START: pb::IMessage
    {
        /// <summary>
        /// Shared and stateless: the factory lambda gives every parse its own new instance, so
        /// decoded messages never share field storage.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_NOTIFY_FIGHT_START> _parser = new pb::MessageParser<MG_CG_NOTIFY_FIGHT_START>(() => new MG_CG_NOTIFY_FIGHT_START());

        /// <summary>
        /// Decoding entry point, e.g. MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(bytes) creates an
        /// instance and runs MergeFrom on it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_NOTIFY_FIGHT_START> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// A new instance holds zeros and an empty list, the same state that decoding zero bytes
        /// produces.
        /// </summary>
        public MG_CG_NOTIFY_FIGHT_START()
        {
        }

        /// <summary>
        /// Field numbers must agree with the raw tags below: tag = (field number &lt;&lt; 3) | wire
        /// type, so field 1 as a varint (type 0) is 8.
        /// </summary>
        public const int FightLogicIDFieldNumber = 1;
        /// <summary>
        /// Sent as an int64 varint; a negative value is encoded in 10 bytes.
        /// </summary>
        private long fightLogicID_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long FightLogicID
        {
            get { return fightLogicID_; }
            set
            {
                fightLogicID_ = value;
            }
        }

        /// <summary>
        /// Field 2 as varint gives tag (2 &lt;&lt; 3) | 0 = 16, used in WriteTo and MergeFrom.
        /// </summary>
        public const int BattleIDFieldNumber = 2;
        private int battleID_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int BattleID
        {
            get { return battleID_; }
            set
            {
                battleID_ = value;
            }
        }

        public const int FightRoleListFieldNumber = 3;
        /// <summary>
        /// Tag 26 is (3 &lt;&lt; 3) | 2, field 3 with the length-delimited wire type; it must match
        /// the case 26 label in MergeFrom or written entries would be skipped on read.
        /// </summary>
        private static readonly pb::FieldCodec<global::Protocol.ST_FIGHT_ROLE_INFO> _repeated_fightRoleList_codec
            = pb::FieldCodec.ForMessage(26, global::Protocol.ST_FIGHT_ROLE_INFO.Parser);
        /// <summary>
        /// No setter exists: callers add, remove or clear items on this one list object, which
        /// lives as long as the message.
        /// </summary>
        private readonly pbc::RepeatedField<global::Protocol.ST_FIGHT_ROLE_INFO> fightRoleList_ = new pbc::RepeatedField<global::Protocol.ST_FIGHT_ROLE_INFO>();
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::Protocol.ST_FIGHT_ROLE_INFO> FightRoleList
        {
            get { return fightRoleList_; }
        }

        /// <summary>
        /// Field 4, tag 32; a value of 0 cannot be told apart on the wire from an unset field.
        /// </summary>
        public const int SeedFieldNumber = 4;
        private int seed_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Seed
        {
            get { return seed_; }
            set
            {
                seed_ = value;
            }
        }

        /// <summary>
        /// Field 5, tag 40; like the other int32 fields, a negative value costs 10 bytes on the
        /// wire.
        /// </summary>
        public const int EloScoreFieldNumber = 5;
        private int eloScore_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int EloScore
        {
            get { return eloScore_; }
            set
            {
                eloScore_ = value;
            }
        }

        /// <summary>
        /// Field 6, tag 48, encoded as an int64 varint.
        /// </summary>
        public const int TickTimeFieldNumber = 6;
        private long tickTime_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long TickTime
        {
            get { return tickTime_; }
            set
            {
                tickTime_ = value;
            }
        }

        /// <summary>
        /// Emits fields in ascending field-number order, each scalar only when non-zero; callers
        /// should size the buffer with CalculateSize first.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Zero is the proto3 default, so FightLogicID = 0 writes nothing and the receiver
            // still reads 0.
            if (FightLogicID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(FightLogicID);
            }
            if (BattleID != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(BattleID);
            }
            // Sits between fields 2 and 4 to keep field order; each element is written as tag 26,
            // a length varint, then its bytes, and an empty list writes nothing.
            fightRoleList_.WriteTo(output, _repeated_fightRoleList_codec);
            if (Seed != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Seed);
            }
            if (EloScore != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(EloScore);
            }
            if (TickTime != 0L)
            {
                output.WriteRawTag(48);
                output.WriteInt64(TickTime);
            }
        }

        /// <summary>
        /// Must return exactly the byte count WriteTo produces for the same state. Example:
        /// BattleID = 300 with all else default gives 1 tag byte + 2 varint bytes = 3.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (FightLogicID != 0L)
            {
                // The 1 is the tag byte: every tag in this class is below 128, so it fits in a
                // single varint byte.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
            }
            if (BattleID != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleID);
            }
            // The codec counts each element's tag and length prefix as well as its body; an empty
            // list adds 0.
            size += fightRoleList_.CalculateSize(_repeated_fightRoleList_codec);
            if (Seed != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Seed);
            }
            if (EloScore != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(EloScore);
            }
            if (TickTime != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
            }
            return size;
        }

        /// <summary>
        /// Loops until ReadTag returns 0 at end of input. Scalars are overwritten, so the last
        /// occurrence wins, while list entries append, so merging twice into one instance
        /// concatenates the role lists.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown tags are skipped and their data dropped, including a known field
                    // number arriving with another wire type (field 1 as length-delimited is tag
                    // 10, not 8).
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            FightLogicID = input.ReadInt64();
                            break;
                        }
                    case 16:
                        {
                            BattleID = input.ReadInt32();
                            break;
                        }
                    case 26:
                        {
                            // Appends the decoded element; items already in the list are kept.
                            fightRoleList_.AddEntriesFrom(input, _repeated_fightRoleList_codec);
                            break;
                        }
                    case 32:
                        {
                            Seed = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            EloScore = input.ReadInt32();
                            break;
                        }
                    case 48:
                        {
                            // Read as int64, so values beyond the int32 range are kept whole.
                            TickTime = input.ReadInt64();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Three varint scalars at fields 1 to 3 (tags 8, 16, 24); an all-zero instance serializes to
    /// zero bytes.
    /// </summary>
    public sealed class MG_CG_NOTIFY_NEXT_FIGHT_STATE: pb::IMessage
    {
        /// <summary>
        /// Same factory pattern: each parse starts from an empty instance.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_NOTIFY_NEXT_FIGHT_STATE> _parser = new pb::MessageParser<MG_CG_NOTIFY_NEXT_FIGHT_STATE>(() => new MG_CG_NOTIFY_NEXT_FIGHT_STATE());

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_NOTIFY_NEXT_FIGHT_STATE> Parser
        {
            get { return _parser; }
        }

        public MG_CG_NOTIFY_NEXT_FIGHT_STATE()
        {
        }

        /// <summary>
        /// Field 1, tag 8, written as an int32 varint.
        /// </summary>
        public const int FightRoundFieldNumber = 1;
        private int fightRound_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int FightRound
        {
            get { return fightRound_; }
            set
            {
                fightRound_ = value;
            }
        }

        /// <summary>
        /// Field 2, tag 16; the only int64 field in this message.
        /// </summary>
        public const int TickTimeFieldNumber = 2;
        private long tickTime_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long TickTime
        {
            get { return tickTime_; }
            set
            {
                tickTime_ = value;
            }
        }

        /// <summary>
        /// Field 3, tag 24 = (3 &lt;&lt; 3) | 0.
        /// </summary>
        public const int NextRandomSeedFieldNumber = 3;
        private int nextRandomSeed_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int NextRandomSeed
        {
            get { return nextRandomSeed_; }
            set
            {
                nextRandomSeed_ = value;
            }
        }

        /// <summary>
        /// Writes fields 1, 2 and 3 in order, skipping any that are zero.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (FightRound != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(FightRound);
            }
            if (TickTime != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(TickTime);
            }
            if (NextRandomSeed != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(NextRandomSeed);
            }
        }

        /// <summary>
        /// Example: FightRound = 1, TickTime = 0, NextRandomSeed = -1 gives (1 + 1) + 0 + (1 + 10)
        /// = 13 bytes, since a negative int32 is sign-extended to a 10-byte varint.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (FightRound != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(FightRound);
            }
            if (TickTime != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
            }
            if (NextRandomSeed != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(NextRandomSeed);
            }
            return size;
        }

        /// <summary>
        /// Reads to end of input; a repeated tag overwrites the earlier value, and unmatched tags
        /// fall to SkipLastField.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            FightRound = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            TickTime = input.ReadInt64();
                            break;
                        }
                    case 24:
                        {
                            NextRandomSeed = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Two int64 varint fields, tags 8 and 16; either one is omitted on the wire when it is zero.
    /// </summary>
    public sealed class MG_CG_NOTIFY_USER_EXIT_FIGHT: pb::IMessage
    {
        /// <summary>
        /// Factory gives each parse a fresh instance.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_NOTIFY_USER_EXIT_FIGHT> _parser = new pb::MessageParser<MG_CG_NOTIFY_USER_EXIT_FIGHT>(() => new MG_CG_NOTIFY_USER_EXIT_FIGHT());

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_NOTIFY_USER_EXIT_FIGHT> Parser
        {
            get { return _parser; }
        }

        public MG_CG_NOTIFY_USER_EXIT_FIGHT()
        {
        }

        /// <summary>
        /// Field 1, tag 8, an int64 varint.
        /// </summary>
        public const int RoleIDFieldNumber = 1;
        private long roleID_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long RoleID
        {
            get { return roleID_; }
            set
            {
                roleID_ = value;
            }
        }

        /// <summary>
        /// Field 2, tag 16.
        /// </summary>
        public const int TickTimeFieldNumber = 2;
        private long tickTime_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long TickTime
        {
            get { return tickTime_; }
            set
            {
                tickTime_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // A RoleID of 0 is not written, so the receiver cannot tell 0 from an absent value.
            if (RoleID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(RoleID);
            }
            if (TickTime != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(TickTime);
            }
        }

        /// <summary>
        /// Example: RoleID = 1 gives 1 + 1 = 2; TickTime = 1 &lt;&lt; 40 needs 41 bits, so 6 varint
        /// bytes plus the tag makes 7; total 9.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (RoleID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
            }
            if (TickTime != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
            }
            return size;
        }

        /// <summary>
        /// Last value wins for each field; unmatched tags are skipped.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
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

    /// <summary>
    /// A round number at field 1 plus a repeated list of nested ST_FIGHT_MESSAGE_ITEM messages at
    /// field 2.
    /// </summary>
    public sealed class MG_CG_NOTIFY_FIGHT_RE_START: pb::IMessage
    {
        private static readonly pb::MessageParser<MG_CG_NOTIFY_FIGHT_RE_START> _parser = new pb::MessageParser<MG_CG_NOTIFY_FIGHT_RE_START>(() => new MG_CG_NOTIFY_FIGHT_RE_START());

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_NOTIFY_FIGHT_RE_START> Parser
        {
            get { return _parser; }
        }

        public MG_CG_NOTIFY_FIGHT_RE_START()
        {
        }

        /// <summary>
        /// Field 1, tag 8, int32 varint.
        /// </summary>
        public const int FightRoundFieldNumber = 1;
        private int fightRound_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int FightRound
        {
            get { return fightRound_; }
            set
            {
                fightRound_ = value;
            }
        }

        public const int FightMessageListFieldNumber = 2;
        /// <summary>
        /// Tag 18 is (2 &lt;&lt; 3) | 2, field 2 length-delimited; MergeFrom's case 18 must use the
        /// same value.
        /// </summary>
        private static readonly pb::FieldCodec<global::Protocol.ST_FIGHT_MESSAGE_ITEM> _repeated_fightMessageList_codec
            = pb::FieldCodec.ForMessage(18, global::Protocol.ST_FIGHT_MESSAGE_ITEM.Parser);
        /// <summary>
        /// Read-only reference with no setter; the list is changed in place.
        /// </summary>
        private readonly pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM> fightMessageList_ = new pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM>();
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM> FightMessageList
        {
            get { return fightMessageList_; }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Omitted when zero.
            if (FightRound != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(FightRound);
            }
            // Writes tag 18, a length and the element bytes for each item in list order, and
            // nothing for an empty list.
            fightMessageList_.WriteTo(output, _repeated_fightMessageList_codec);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (FightRound != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(FightRound);
            }
            // Adds each element's tag, length prefix and body; 0 for an empty list.
            size += fightMessageList_.CalculateSize(_repeated_fightMessageList_codec);
            return size;
        }

        /// <summary>
        /// Reads until end of input; list entries accumulate across occurrences and across repeated
        /// MergeFrom calls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            FightRound = input.ReadInt32();
                            break;
                        }
                    case 18:
                        {
                            // Appends one decoded element per tag-18 occurrence, keeping list
                            // order as received.
                            fightMessageList_.AddEntriesFrom(input, _repeated_fightMessageList_codec);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// A single int64 field, tag 8.
    /// </summary>
    public sealed class MG_CG_REQ_FIGHT_RECORD: pb::IMessage
    {
        /// <summary>
        /// Each parse gets a new instance.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_REQ_FIGHT_RECORD> _parser = new pb::MessageParser<MG_CG_REQ_FIGHT_RECORD>(() => new MG_CG_REQ_FIGHT_RECORD());

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_REQ_FIGHT_RECORD> Parser
        {
            get { return _parser; }
        }

        public MG_CG_REQ_FIGHT_RECORD()
        {
        }

        /// <summary>
        /// Field 1, written as an int64 varint.
        /// </summary>
        public const int FightLogicIDFieldNumber = 1;
        private long fightLogicID_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long FightLogicID
        {
            get { return fightLogicID_; }
            set
            {
                fightLogicID_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // A value of 0 produces an empty message of zero bytes.
            if (FightLogicID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(FightLogicID);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            // Example: FightLogicID = 127 gives 1 + 1 = 2 bytes; 128 needs a second varint byte,
            // giving 3.
            int size = 0;
            if (FightLogicID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
            }
            return size;
        }

        /// <summary>
        /// Reads until end of input; a repeated tag 8 overwrites the earlier value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            FightLogicID = input.ReadInt64();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Holds one nested DB_FIGHT_RECORD_INFO at field 1 (tag 10, length-delimited); a null
    /// reference means the field is absent.
    /// </summary>
    public sealed class MG_CG_RLT_FIGHT_RECORD: pb::IMessage
    {
        /// <summary>
        /// Fresh instance per parse, starting with a null nested record.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_RLT_FIGHT_RECORD> _parser = new pb::MessageParser<MG_CG_RLT_FIGHT_RECORD>(() => new MG_CG_RLT_FIGHT_RECORD());

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_RLT_FIGHT_RECORD> Parser
        {
            get { return _parser; }
        }

        public MG_CG_RLT_FIGHT_RECORD()
        {
        }

        /// <summary>
        /// Field 1 with wire type 2, hence raw tag 10.
        /// </summary>
        public const int FightRecordInfoFieldNumber = 1;
        /// <summary>
        /// May be null: a null is not sent, and a new instance starts with null.
        /// </summary>
        private global::Protocol.DB_FIGHT_RECORD_INFO fightRecordInfo_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Protocol.DB_FIGHT_RECORD_INFO FightRecordInfo
        {
            get { return fightRecordInfo_; }
            set
            {
                fightRecordInfo_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Presence is checked by reference, not by content: a non-null but empty record still
            // writes tag 10 and a zero length, 2 bytes in all.
            if (fightRecordInfo_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(FightRecordInfo);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (fightRecordInfo_ != null)
            {
                // ComputeMessageSize includes the length prefix as well as the body; for an empty
                // record this gives 1 + 1 = 2, matching WriteTo.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(FightRecordInfo);
            }
            return size;
        }

        /// <summary>
        /// Stops at end of input; unmatched tags are skipped.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // The record is created lazily on the first tag 10; if one already
                            // exists, ReadMessage merges into it through its own MergeFrom instead
                            // of replacing it.
                            if (fightRecordInfo_ == null)
                            {
                                fightRecordInfo_ = new global::Protocol.DB_FIGHT_RECORD_INFO();
                            }
                            input.ReadMessage(fightRecordInfo_);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// A single string field 1, length-delimited with tag 10.
    /// </summary>
    public sealed class MG_CG_REQ_CHANGE_ROLE_NAME: pb::IMessage
    {
        /// <summary>
        /// Each parse starts from an empty instance whose name is "".
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_REQ_CHANGE_ROLE_NAME> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_ROLE_NAME>(() => new MG_CG_REQ_CHANGE_ROLE_NAME());

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_REQ_CHANGE_ROLE_NAME> Parser
        {
            get { return _parser; }
        }

        public MG_CG_REQ_CHANGE_ROLE_NAME()
        {
        }
        
        /// <summary>
        /// Field 1 as wire type 2 gives raw tag 10.
        /// </summary>
        public const int RoleNameFieldNumber = 1;
        /// <summary>
        /// Starts as "" rather than null, so WriteTo and CalculateSize can read RoleName.Length
        /// without a null check.
        /// </summary>
        private string roleName_ = "";
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string RoleName
        {
            get { return roleName_; }
            set
            {
                // CheckNotNull throws ArgumentNullException for null, keeping the field non-null;
                // assign "" to clear it.
                roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // An empty name is omitted, the same as the default.
            if (RoleName.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(RoleName);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (RoleName.Length != 0)
            {
                // Counts UTF-8 bytes plus the length varint, not characters: three characters of 3
                // UTF-8 bytes each give 9 + 1 = 10, plus the tag = 11.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
            }
            return size;
        }
        
        /// <summary>
        /// Reads until end of input; the last name seen wins.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // Goes through the setter, so the decoded string passes the same
                            // non-null check.
                            RoleName = input.ReadString();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Same single-string layout and tag as the request type, so bytes written by one parse as the
    /// other.
    /// </summary>
    public sealed class MG_CG_RLT_CHANGE_ROLE_NAME: pb::IMessage
    {
        /// <summary>
        /// Fresh instance per parse, name starting as "".
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_RLT_CHANGE_ROLE_NAME> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_ROLE_NAME>(() => new MG_CG_RLT_CHANGE_ROLE_NAME());

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_RLT_CHANGE_ROLE_NAME> Parser
        {
            get { return _parser; }
        }

        public MG_CG_RLT_CHANGE_ROLE_NAME()
        {
        }
        
        /// <summary>
        /// Field 1, tag 10.
        /// </summary>
        public const int RoleNameFieldNumber = 1;
        /// <summary>
        /// Default "" keeps the Length checks free of nulls.
        /// </summary>
        private string roleName_ = "";

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string RoleName
        {
            get { return roleName_; }
            set
            {
                // Null is rejected with ArgumentNullException.
                roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // An empty name writes nothing.
            if (RoleName.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(RoleName);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (RoleName.Length != 0)
            {
                // Tag byte plus length prefix plus UTF-8 byte count.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
            }
            return size;
        }
        
        /// <summary>
        /// Last tag-10 occurrence wins; other tags are skipped.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            RoleName = input.ReadString();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// A single int32 varint at field 1, tag 8.
    /// </summary>
    public sealed class MG_CG_REQ_CHANGE_CHARACTER_ID: pb::IMessage
    {
        /// <summary>
        /// Each parse gets a fresh instance.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_ID> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_ID>(() => new MG_CG_REQ_CHANGE_CHARACTER_ID());

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_ID> Parser
        {
            get { return _parser; }
        }

        public MG_CG_REQ_CHANGE_CHARACTER_ID()
        {
        }

        /// <summary>
        /// Field 1 as varint gives tag 8.
        /// </summary>
        public const int CharacterIDFieldNumber = 1;
        private int characterID_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CharacterID
        {
            get { return characterID_; }
            set
            {
                characterID_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // An ID of 0 is not sent, so a receiver cannot tell it from an absent value.
            if (CharacterID != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(CharacterID);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (CharacterID != 0)
            {
                // Example: CharacterID = 5 gives 2 bytes; a negative ID gives 1 + 10 = 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterID);
            }
            return size;
        }

        /// <summary>
        /// Last value wins; unmatched tags are skipped.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            CharacterID = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Same wire layout as the request type (field 1, tag 8), so the two are byte-compatible.
    /// </summary>
    public sealed class MG_CG_RLT_CHANGE_CHARACTER_ID: pb::IMessage
    {
        /// <summary>
        /// Fresh instance per parse.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_ID> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_ID>(() => new MG_CG_RLT_CHANGE_CHARACTER_ID());

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_ID> Parser
        {
            get { return _parser; }
        }

        public MG_CG_RLT_CHANGE_CHARACTER_ID()
        {
        }

        /// <summary>
        /// Field 1, int32 varint.
        /// </summary>
        public const int CharacterIDFieldNumber = 1;
        private int characterID_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CharacterID
        {
            get { return characterID_; }
            set
            {
                characterID_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Omitted when zero.
            if (CharacterID != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(CharacterID);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (CharacterID != 0)
            {
                // A tag byte plus 1 to 5 varint bytes for non-negative values, or 10 for negative
                // ones.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterID);
            }
            return size;
        }

        /// <summary>
        /// Reads until end of input; the last tag 8 wins.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            CharacterID = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// A single int32 varint at field 1, tag 8.
    /// </summary>
    public sealed class MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID: pb::IMessage
    {
        /// <summary>
        /// Fresh instance per parse.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID>(() => new MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID());

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID> Parser
        {
            get { return _parser; }
        }

        public MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID()
        {
        }

        /// <summary>
        /// Field 1 as varint gives tag 8.
        /// </summary>
        public const int CharacterHeadIconIDFieldNumber = 1;
        private int characterHeadIconID_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CharacterHeadIconID
        {
            get { return characterHeadIconID_; }
            set
            {
                characterHeadIconID_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // A value of 0 is not sent and reads back as 0.
            if (CharacterHeadIconID != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(CharacterHeadIconID);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (CharacterHeadIconID != 0)
            {
                // Example: CharacterHeadIconID = 200 needs 2 varint bytes, so 1 + 2 = 3.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterHeadIconID);
            }
            return size;
        }

        /// <summary>
        /// Last value wins; unknown tags are skipped.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            CharacterHeadIconID = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Same layout as the request type, field 1 with tag 8.
    /// </summary>
    public sealed class MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID: pb::IMessage
    {
        /// <summary>
        /// Each parse starts from an empty instance.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID>(() => new MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID());

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID> Parser
        {
            get { return _parser; }
        }

        public MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID()
        {
        }

        /// <summary>
        /// Field 1, int32 varint.
        /// </summary>
        public const int CharacterHeadIconIDFieldNumber = 1;
        private int characterHeadIconID_;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CharacterHeadIconID
        {
            get { return characterHeadIconID_; }
            set
            {
                characterHeadIconID_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Zero produces an empty serialization.
            if (CharacterHeadIconID != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(CharacterHeadIconID);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (CharacterHeadIconID != 0)
            {
                // Must match WriteTo: a tag byte plus the varint length of the value.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterHeadIconID);
            }
            return size;
        }

        /// <summary>
        /// Reads until end of input; a later tag 8 overwrites an earlier one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            CharacterHeadIconID = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
