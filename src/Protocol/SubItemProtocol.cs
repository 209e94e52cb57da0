/*
 * Protobuf wire-format message types for entries nested in role data: skill entries, asset counts,
 * fight records with a repeated list of skill records, achievements and lottery pool state. Every
 * class follows the same contract. CalculateSize predicts the encoded byte count, WriteTo emits
 * the fields in ascending field-number order, and MergeFrom reads tags until the input ends,
 * assigning known fields and skipping unknown ones. Scalar fields holding zero or false are left
 * out of the encoding, so a reader that sees no tag keeps the default. Each static Parser builds a
 * fresh instance per parse and fills it through MergeFrom.
 */
using Google.Protobuf;

namespace Protocol
{
    /// <summary>
    /// Skill entry with six scalar fields numbered 1 to 6: one int64, four int32 and one bool.
    /// </summary>
    public sealed class ST_ROLE_SKILL_ITEM : IMessage
    {
        /// <summary>
        /// Each field number must match the tag bytes used below. The tag is the field number times
        /// 8 plus the wire type, so field 1 as a varint (wire type 0) gives tag 8, and field 6
        /// gives 48.
        /// </summary>
        public const int LogicIDFieldNumber = 1;
        private long logicID_;
        public const int ConfigIDFieldNumber = 2;
        private int configID_;
        public const int StageFieldNumber = 3;
        private int stage_;
        public const int LevelFieldNumber = 4;
        private int level_;
        public const int ExpFieldNumber = 5;
        private int exp_;
        public const int IsLockFieldNumber = 6;
        private bool isLock_;
        /// <summary>
        /// The factory lambda makes the parser create a new empty instance for each parse, so two
        /// parsed messages never share field storage.
        /// </summary>
        private static readonly MessageParser<ST_ROLE_SKILL_ITEM> _parser = new MessageParser<ST_ROLE_SKILL_ITEM>(() => new ST_ROLE_SKILL_ITEM());

        public static MessageParser<ST_ROLE_SKILL_ITEM> Parser
        {
            get
            {
                return _parser;
            }
        }

        /// <summary>
        /// Setters assign without checks, so any value, including negatives, is stored and later
        /// encoded.
        /// </summary>
        public long LogicID
        {
            get
            {
                return logicID_;
            }
            set
            {
                logicID_ = value;
            }
        }

        public int ConfigID
        {
            get
            {
                return configID_;
            }
            set
            {
                configID_ = value;
            }
        }

        public int Stage
        {
            get
            {
                return stage_;
            }
            set
            {
                stage_ = value;
            }
        }

        public int Level
        {
            get
            {
                return level_;
            }
            set
            {
                level_ = value;
            }
        }

        public int Exp
        {
            get
            {
                return exp_;
            }
            set
            {
                exp_ = value;
            }
        }

        public bool IsLock
        {
            get
            {
                return isLock_;
            }
            set
            {
                isLock_ = value;
            }
        }

        /// <summary>
        /// Each scalar is written only when it differs from its default, so an entry with every
        /// field at zero or false encodes to zero bytes.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (LogicID != 0L)
            {
                // Tag 8 marks field 1 with varint wire type; the long follows as a varint.
                output.WriteRawTag(8);
                output.WriteInt64(LogicID);
            }

            if (ConfigID != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(ConfigID);
            }

            if (Stage != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Stage);
            }

            if (Level != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Level);
            }

            // A negative Exp is sign-extended by WriteInt32, so it takes ten varint bytes rather
            // than the one or two a small positive value needs.
            if (Exp != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Exp);
            }

            if (IsLock != false)
            {
                // A true IsLock writes tag 48 followed by a single byte.
                output.WriteRawTag(48);
                output.WriteBool(IsLock);
            }
        }

        /// <summary>
        /// Must mirror WriteTo field by field. When this message is nested, this size becomes the
        /// length prefix, and a mismatch would misalign the bytes that follow. For example,
        /// ConfigID 300 alone gives one tag byte plus a two-byte varint, for a total of 3.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (LogicID != 0L)
            {
                // Each tag here costs one byte because every field number is below 16.
                size += 1 + CodedOutputStream.ComputeInt64Size(LogicID);
            }

            if (ConfigID != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(ConfigID);
            }

            if (Stage != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Stage);
            }

            if (Level != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Level);
            }

            if (Exp != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Exp);
            }

            if (IsLock != false)
            {
                // One byte for tag 48 plus one byte for the bool value.
                size += 1 + 1;
            }

            return size;
        }

        /// <summary>
        /// Scalars found in the input overwrite the current values, so if a field appears twice the
        /// last value wins. Fields absent from the input keep what they held before the merge.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            // ReadTag returns 0 at the end of the input, which is the only way out of the loop.
            while ((num = input.ReadTag()) != 0)
            {
                uint num2 = num;
                switch (num2)
                {
                    default:
                        // Unknown tags are skipped, including a known field number sent with
                        // another wire type. For example, field 1 sent length-delimited arrives as
                        // tag 10 and lands here.
                        input.SkipLastField();
                        break;
                    case 8u:
                        LogicID = input.ReadInt64();
                        break;
                    case 16u:
                        ConfigID = input.ReadInt32();
                        break;
                    case 24u:
                        Stage = input.ReadInt32();
                        break;
                    case 32u:
                        Level = input.ReadInt32();
                        break;
                    case 40u:
                        Exp = input.ReadInt32();
                        break;
                    case 48u:
                        IsLock = input.ReadBool();
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Asset entry pairing an int32 config ID (field 1) with an int64 item count (field 2).
    /// </summary>
    public sealed class ST_ROLE_ASSET_ITEM : IMessage
    {
        public const int ConfigIDFieldNumber = 1;
        private int configID_;
        public const int ItemCountFieldNumber = 2;
        /// <summary>
        /// The count is a long and is written with WriteInt64, so values beyond the int range
        /// survive the round trip.
        /// </summary>
        private long itemCount_;
        private static readonly MessageParser<ST_ROLE_ASSET_ITEM> _parser = new MessageParser<ST_ROLE_ASSET_ITEM>(() => new ST_ROLE_ASSET_ITEM());

        public static MessageParser<ST_ROLE_ASSET_ITEM> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int ConfigID
        {
            get
            {
                return configID_;
            }
            set
            {
                configID_ = value;
            }
        }

        public long ItemCount
        {
            get
            {
                return itemCount_;
            }
            set
            {
                itemCount_ = value;
            }
        }

        /// <summary>
        /// ConfigID is written before ItemCount, matching field order; either one is omitted when
        /// zero.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (ConfigID != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ConfigID);
            }

            // A zero count writes nothing; a reader then keeps its default of 0, which gives the
            // same value.
            if (ItemCount != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(ItemCount);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (ConfigID != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(ConfigID);
            }

            if (ItemCount != 0L)
            {
                // A count of 1 adds one tag byte plus one varint byte, so 2. Large or negative
                // counts take up to ten varint bytes.
                size += 1 + CodedOutputStream.ComputeInt64Size(ItemCount);
            }

            return size;
        }

        /// <summary>
        /// Same loop as the other types: tag 8 fills ConfigID, tag 16 fills ItemCount, and anything
        /// else is skipped.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                uint num2 = num;
                switch (num2)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8u:
                        ConfigID = input.ReadInt32();
                        break;
                    case 16u:
                        ItemCount = input.ReadInt64();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fight record with four scalar fields plus a repeated list of nested skill records as field
    /// 5.
    /// </summary>
    public sealed class ST_ROLE_FIGHT_RECORD_ITEM : IMessage
    {
        public const int FightLogicIDFieldNumber = 1;
        private long fightLogicID_;
        public const int FightConfigIDFieldNumber = 2;
        private int fightConfigID_;
        public const int RankFieldNumber = 3;
        private int rank_;
        public const int TickTimeFieldNumber = 4;
        private long tickTime_;
        public const int SkillRecordListFieldNumber = 5;
        /// <summary>
        /// The list is readonly and created once. Callers change its contents through
        /// SkillRecordList but can never swap in another list.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<ST_SKILL_RECORD_ITEM> skillRecordList_ = new Google.Protobuf.Collections.RepeatedField<ST_SKILL_RECORD_ITEM>();
        /// <summary>
        /// The codec's tag 42 is field 5 times 8 plus wire type 2 (length-delimited). Each record
        /// is written as tag, length, then its own bytes, and read back through the skill record's
        /// parser.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ST_SKILL_RECORD_ITEM> _repeated_skillRecordList_codec = Google.Protobuf.FieldCodec.ForMessage(42, Protocol.ST_SKILL_RECORD_ITEM.Parser);
        private static readonly MessageParser<ST_ROLE_FIGHT_RECORD_ITEM> _parser = new MessageParser<ST_ROLE_FIGHT_RECORD_ITEM>(() => new ST_ROLE_FIGHT_RECORD_ITEM());

        public static MessageParser<ST_ROLE_FIGHT_RECORD_ITEM> Parser
        {
            get
            {
                return _parser;
            }
        }

        public long FightLogicID
        {
            get
            {
                return fightLogicID_;
            }
            set
            {
                fightLogicID_ = value;
            }
        }

        public int FightConfigID
        {
            get
            {
                return fightConfigID_;
            }
            set
            {
                fightConfigID_ = value;
            }
        }

        public int Rank
        {
            get
            {
                return rank_;
            }
            set
            {
                rank_ = value;
            }
        }

        public long TickTime
        {
            get
            {
                return tickTime_;
            }
            set
            {
                tickTime_ = value;
            }
        }

        /// <summary>
        /// There is no setter, so decoding and callers both add entries to the same list instance.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<ST_SKILL_RECORD_ITEM> SkillRecordList
        {
            get
            {
                return skillRecordList_;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (FightLogicID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(FightLogicID);
            }

            if (FightConfigID != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(FightConfigID);
            }

            if (Rank != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Rank);
            }

            // TickTime is an int64 written as a varint only when nonzero.
            if (TickTime != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(TickTime);
            }

            // Written after all scalars. An empty list writes nothing, and each element carries
            // its own tag and length prefix.
            skillRecordList_.WriteTo(output, _repeated_skillRecordList_codec);
        }

        public int CalculateSize()
        {
            int size = 0;
            if (FightLogicID != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(FightLogicID);
            }

            if (FightConfigID != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(FightConfigID);
            }

            if (Rank != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Rank);
            }

            if (TickTime != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(TickTime);
            }

            // For each element this adds the tag byte, the length varint and the element's own
            // size; an empty list adds 0.
            size += skillRecordList_.CalculateSize(_repeated_skillRecordList_codec);
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                uint num2 = num;
                switch (num2)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8u:
                        FightLogicID = input.ReadInt64();
                        break;
                    case 16u:
                        FightConfigID = input.ReadInt32();
                        break;
                    case 24u:
                        Rank = input.ReadInt32();
                        break;
                    case 32u:
                        TickTime = input.ReadInt64();
                        break;
                    case 42u:
                        // Each tag 42 occurrence appends one decoded record. Merging the same
                        // bytes twice therefore duplicates the records instead of replacing them.
                        skillRecordList_.AddEntriesFrom(input, _repeated_skillRecordList_codec);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Achievement entry: config ID, reach count, reward-accepted flag and a tick time, numbered 1
    /// to 4.
    /// </summary>
    public sealed class ST_ROLE_ACHIEVEMENT_ITEM : IMessage
    {
        public const int ConfigIDFieldNumber = 1;
        private int configID_;
        public const int ReachCountFieldNumber = 2;
        private int reachCount_;
        public const int IsAcceptRewardFieldNumber = 3;
        /// <summary>
        /// The bool is field 3, so its tag is 24.
        /// </summary>
        private bool isAcceptReward_;
        public const int TickTimeFieldNumber = 4;
        private long tickTime_;
        private static readonly MessageParser<ST_ROLE_ACHIEVEMENT_ITEM> _parser = new MessageParser<ST_ROLE_ACHIEVEMENT_ITEM>(() => new ST_ROLE_ACHIEVEMENT_ITEM());

        public static MessageParser<ST_ROLE_ACHIEVEMENT_ITEM> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int ConfigID
        {
            get
            {
                return configID_;
            }
            set
            {
                configID_ = value;
            }
        }

        public int ReachCount
        {
            get
            {
                return reachCount_;
            }
            set
            {
                reachCount_ = value;
            }
        }

        public bool IsAcceptReward
        {
            get
            {
                return isAcceptReward_;
            }
            set
            {
                isAcceptReward_ = value;
            }
        }

        public long TickTime
        {
            get
            {
                return tickTime_;
            }
            set
            {
                tickTime_ = value;
            }
        }

        /// <summary>
        /// Omits zero counts and a false flag, so an untouched achievement encodes only the fields
        /// that were set.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (ConfigID != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ConfigID);
            }

            if (ReachCount != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(ReachCount);
            }

            if (IsAcceptReward != false)
            {
                output.WriteRawTag(24);
                output.WriteBool(IsAcceptReward);
            }

            if (TickTime != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(TickTime);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (ConfigID != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(ConfigID);
            }

            if (ReachCount != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(ReachCount);
            }

            // A true flag costs two bytes: tag 24 and one value byte.
            if (IsAcceptReward != false)
            {
                size += 1 + 1;
            }

            if (TickTime != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(TickTime);
            }

            return size;
        }

        /// <summary>
        /// Tag 24 is read as a bool and tag 32 as an int64. A tag with any other value, including a
        /// known number with the wrong wire type, is skipped.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                uint num2 = num;
                switch (num2)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8u:
                        ConfigID = input.ReadInt32();
                        break;
                    case 16u:
                        ReachCount = input.ReadInt32();
                        break;
                    case 24u:
                        IsAcceptReward = input.ReadBool();
                        break;
                    case 32u:
                        TickTime = input.ReadInt64();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Lottery pool state: pool ID, last discount update time, discount count and replace count,
    /// numbered 1 to 4.
    /// </summary>
    public sealed class ST_LOTTERY_SKILL_ITEM : IMessage
    {
        public const int PoolIDFieldNumber = 1;
        private int poolID_;
        public const int LastUpdateDiscountTimeFieldNumber = 2;
        /// <summary>
        /// Stored as a long and sent as an int64 varint under tag 16.
        /// </summary>
        private long lastUpdateDiscountTime_;
        public const int DiscountCountFieldNumber = 3;
        private int discountCount_;
        public const int ReplaceCountFieldNumber = 4;
        private int replaceCount_;
        private static readonly MessageParser<ST_LOTTERY_SKILL_ITEM> _parser = new MessageParser<ST_LOTTERY_SKILL_ITEM>(() => new ST_LOTTERY_SKILL_ITEM());

        public static MessageParser<ST_LOTTERY_SKILL_ITEM> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int PoolID
        {
            get
            {
                return poolID_;
            }
            set
            {
                poolID_ = value;
            }
        }

        public long LastUpdateDiscountTime
        {
            get
            {
                return lastUpdateDiscountTime_;
            }
            set
            {
                lastUpdateDiscountTime_ = value;
            }
        }

        public int DiscountCount
        {
            get
            {
                return discountCount_;
            }
            set
            {
                discountCount_ = value;
            }
        }

        public int ReplaceCount
        {
            get
            {
                return replaceCount_;
            }
            set
            {
                replaceCount_ = value;
            }
        }

        /// <summary>
        /// Fields go out in order 1 to 4, each only when nonzero, so a pool entry with only PoolID
        /// set encodes as tag 8 plus its varint.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (PoolID != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(PoolID);
            }

            if (LastUpdateDiscountTime != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(LastUpdateDiscountTime);
            }

            if (DiscountCount != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(DiscountCount);
            }

            if (ReplaceCount != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(ReplaceCount);
            }
        }

        /// <summary>
        /// Each nonzero field adds one tag byte plus its varint length. For example, PoolID 5 and
        /// DiscountCount 2 give 2 + 2 = 4 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (PoolID != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(PoolID);
            }

            if (LastUpdateDiscountTime != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(LastUpdateDiscountTime);
            }

            if (DiscountCount != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(DiscountCount);
            }

            if (ReplaceCount != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(ReplaceCount);
            }

            return size;
        }

        /// <summary>
        /// The switch cases match the tags WriteTo emits (8, 16, 24, 32), so any entry this type
        /// writes reads back to the same values.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                uint num2 = num;
                switch (num2)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8u:
                        PoolID = input.ReadInt32();
                        break;
                    case 16u:
                        LastUpdateDiscountTime = input.ReadInt64();
                        break;
                    case 24u:
                        DiscountCount = input.ReadInt32();
                        break;
                    case 32u:
                        ReplaceCount = input.ReadInt32();
                        break;
                }
            }
        }
    }
}
