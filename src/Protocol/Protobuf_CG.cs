/*
 * Defines request and result protobuf messages. Most of them carry a few int32, bool or enum
 * fields; one result carries a list of DB_ROLE_INFO records. Each class runs the same cycle. A
 * static MessageParser creates empty instances, MergeFrom fills one from a CodedInputStream tag by
 * tag, CalculateSize predicts the encoded byte count, and WriteTo emits those bytes. Fields
 * holding their default value (0, false, UgtNone, an empty list) are skipped on writing and left
 * untouched on reading, so an all-default message encodes to zero bytes. A field's tag and
 * omission condition must match in WriteTo, CalculateSize and MergeFrom; changing one alone breaks
 * round trips or size prefixes.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using System;
using System.Diagnostics;

//MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID
namespace Protocol
{
  /// <summary>
  /// Request carrying one int32 at field 1. The result class below uses the identical tag and
  /// encoding, so bytes written by either parse as the other.
  /// </summary>
  public sealed class MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID : Google.Protobuf.IMessage
  {
    /// <summary>
    /// One parser per class, held statically. Its factory lambda gives every parse a fresh empty
    /// instance, so parsed messages do not share field state through it.
    /// </summary>
    private static readonly MessageParser<MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID> _parser = new MessageParser<MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID>(() => new MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID> Parser
    {
      get
      {
        return MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID._parser;
      }
    }

    /// <summary>
    /// The field number is part of the wire contract. The raw tag 8 used below is (1 &lt;&lt; 3) |
    /// 0, meaning field 1 with varint wire type.
    /// </summary>
    public const int CharacterFrameIDFieldNumber = 1;
    private int characterFrameID_;

    [DebuggerNonUserCode]
    public int CharacterFrameID
    {
      get
      {
        return this.characterFrameID_;
      }
      set
      {
        this.characterFrameID_ = value;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      // Zero is the proto3 default, so it is not written. A reader that sees no tag 8 also ends
      // with zero, so CharacterFrameID = 0 round-trips as an empty message.
      if (this.CharacterFrameID != 0)
      {
        // This tag byte must equal the value MergeFrom compares against, or the field is skipped
        // on reading.
        output.WriteRawTag((byte) 8);
        output.WriteInt32(this.CharacterFrameID);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      // Worked example: CharacterFrameID = 300 costs 1 tag byte plus 2 varint bytes, giving 3. A
      // negative int32 is sign-extended to 10 varint bytes, giving 11.
      if (this.CharacterFrameID != 0)
        num += 1 + CodedOutputStream.ComputeInt32Size(this.CharacterFrameID);
      return num;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      // ReadTag returns 0 at end of input, which ends the loop. If tag 8 appears twice, the later
      // value overwrites the earlier one.
      while ((num = input.ReadTag()) != 0U)
      {
        // Any other tag is skipped and not kept, including field 1 sent with a non-varint wire
        // type. Re-serialising therefore drops fields this class does not know.
        if (num != 8U)
          input.SkipLastField();
        else
          this.CharacterFrameID = input.ReadInt32();
      }
    }
  }
}

// MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID
namespace Protocol
{
  /// <summary>
  /// Result counterpart of the request above: the same single int32 at field 1 with the same varint
  /// encoding.
  /// </summary>
  public sealed class MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID : Google.Protobuf.IMessage
  {
    private static readonly MessageParser<MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID> _parser = new MessageParser<MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID>(() => new MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID> Parser
    {
      get
      {
        return MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID._parser;
      }
    }

    public const int CharacterFrameIDFieldNumber = 1;
    private int characterFrameID_;

    [DebuggerNonUserCode]
    public int CharacterFrameID
    {
      get
      {
        return this.characterFrameID_;
      }
      set
      {
        this.characterFrameID_ = value;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      // The same zero-omission rule as the request. CalculateSize below counts bytes only under
      // this exact condition.
      if (this.CharacterFrameID != 0)
      {
        output.WriteRawTag((byte) 8);
        output.WriteInt32(this.CharacterFrameID);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      // Worked example: a value of 5 fits one varint byte, so the total is 1 + 1 = 2 bytes.
      if (this.CharacterFrameID != 0)
        num += 1 + CodedOutputStream.ComputeInt32Size(this.CharacterFrameID);
      return num;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      // Nothing resets fields before reading. Merging input without tag 8 into an existing
      // instance keeps its current CharacterFrameID.
      while ((num = input.ReadTag()) != 0U)
      {
        if (num != 8U)
          input.SkipLastField();
        else
          this.CharacterFrameID = input.ReadInt32();
      }
    }
  }
}

// MG_CG_REQ_CHANGE_SHOWACHIEVE_ID

namespace Protocol
{
  /// <summary>
  /// Request with two int32 fields, Index at field 1 and ConfigID at field 2, written in
  /// field-number order.
  /// </summary>
  public sealed class MG_CG_REQ_CHANGE_SHOWACHIEVE_ID : Google.Protobuf.IMessage
  {
    private static readonly MessageParser<MG_CG_REQ_CHANGE_SHOWACHIEVE_ID> _parser = new MessageParser<MG_CG_REQ_CHANGE_SHOWACHIEVE_ID>(() => new MG_CG_REQ_CHANGE_SHOWACHIEVE_ID());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_REQ_CHANGE_SHOWACHIEVE_ID> Parser
    {
      get
      {
        return MG_CG_REQ_CHANGE_SHOWACHIEVE_ID._parser;
      }
    }

    public const int IndexFieldNumber = 1;
    private int index_;

    [DebuggerNonUserCode]
    public int Index
    {
      get
      {
        return this.index_;
      }
      set
      {
        this.index_ = value;
      }
    }

    /// <summary>
    /// ConfigID travels as raw tag 16, which is (2 &lt;&lt; 3) | 0, meaning field 2 with varint
    /// wire type.
    /// </summary>
    public const int ConfigIDFieldNumber = 2;
    private int configID_;

    [DebuggerNonUserCode]
    public int ConfigID
    {
      get
      {
        return this.configID_;
      }
      set
      {
        this.configID_ = value;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      // Each field is tested on its own. With Index = 0 and ConfigID = 5, only tag 16 and the byte
      // 5 are written: two bytes in all.
      if (this.Index != 0)
      {
        output.WriteRawTag((byte) 8);
        output.WriteInt32(this.Index);
      }
      if (this.ConfigID != 0)
      {
        output.WriteRawTag((byte) 16);
        output.WriteInt32(this.ConfigID);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      // Worked example: Index = 1 and ConfigID = 200 give (1 + 1) + (1 + 2) = 5 bytes, since 200
      // needs two varint bytes.
      if (this.Index != 0)
        num += 1 + CodedOutputStream.ComputeInt32Size(this.Index);
      if (this.ConfigID != 0)
        num += 1 + CodedOutputStream.ComputeInt32Size(this.ConfigID);
      return num;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      while ((num = input.ReadTag()) != 0U)
      {
        // Fields may arrive in any order and more than once. Each case overwrites its field, so
        // the last occurrence wins.
        switch (num)
        {
          case 8:
            this.Index = input.ReadInt32();
            continue;
          case 16:
            this.ConfigID = input.ReadInt32();
            continue;
          // This covers unknown field numbers and known numbers with an unexpected wire type. Both
          // are consumed and discarded so reading can continue.
          default:
            input.SkipLastField();
            continue;
        }
      }
    }
  }
}

// MG_CG_RLT_CHANGE_SHOWACHIEVE_ID
namespace Protocol
{
  /// <summary>
  /// Result counterpart of the request above, with the same tags 8 and 16. Its bytes match the
  /// request's for equal values.
  /// </summary>
  public sealed class MG_CG_RLT_CHANGE_SHOWACHIEVE_ID : Google.Protobuf.IMessage
  {
    private static readonly MessageParser<MG_CG_RLT_CHANGE_SHOWACHIEVE_ID> _parser = new MessageParser<MG_CG_RLT_CHANGE_SHOWACHIEVE_ID>(() => new MG_CG_RLT_CHANGE_SHOWACHIEVE_ID());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_RLT_CHANGE_SHOWACHIEVE_ID> Parser
    {
      get
      {
        return MG_CG_RLT_CHANGE_SHOWACHIEVE_ID._parser;
      }
    }

    public const int IndexFieldNumber = 1;
    private int index_;

    [DebuggerNonUserCode]
    public int Index
    {
      get
      {
        return this.index_;
      }
      set
      {
        this.index_ = value;
      }
    }

    public const int ConfigIDFieldNumber = 2;
    private int configID_;

    [DebuggerNonUserCode]
    public int ConfigID
    {
      get
      {
        return this.configID_;
      }
      set
      {
        this.configID_ = value;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      // Index and ConfigID are omitted independently when zero, so a result of all zeros encodes
      // to nothing.
      if (this.Index != 0)
      {
        output.WriteRawTag((byte) 8);
        output.WriteInt32(this.Index);
      }
      if (this.ConfigID != 0)
      {
        output.WriteRawTag((byte) 16);
        output.WriteInt32(this.ConfigID);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      // This must add exactly what WriteTo emits: 1 tag byte plus the varint length for each
      // nonzero field.
      if (this.Index != 0)
        num += 1 + CodedOutputStream.ComputeInt32Size(this.Index);
      if (this.ConfigID != 0)
        num += 1 + CodedOutputStream.ComputeInt32Size(this.ConfigID);
      return num;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      while ((num = input.ReadTag()) != 0U)
      {
        // Reading leaves absent fields as they were. A freshly parsed instance reports 0 for any
        // field the sender left at zero.
        switch (num)
        {
          case 8:
            this.Index = input.ReadInt32();
            continue;
          case 16:
            this.ConfigID = input.ReadInt32();
            continue;
          default:
            input.SkipLastField();
            continue;
        }
      }
    }
  }
}

// MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL
namespace Protocol
{
  /// <summary>
  /// Request with three fields: an int32 at field 1, a bool at field 2 and an int32 at field 3,
  /// using tags 8, 16 and 24.
  /// </summary>
  public sealed class MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL : Google.Protobuf.IMessage
  {
    private static readonly MessageParser<MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL> _parser = new MessageParser<MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL>(() => new MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL> Parser
    {
      get
      {
        return MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL._parser;
      }
    }

    public const int AutoResolveLotterySkillFieldNumber = 1;
    private int autoResolveLotterySkill_;

    [DebuggerNonUserCode]
    public int AutoResolveLotterySkill
    {
      get
      {
        return this.autoResolveLotterySkill_;
      }
      set
      {
        this.autoResolveLotterySkill_ = value;
      }
    }

    public const int IsAutoResolveFieldNumber = 2;
    /// <summary>
    /// Bools use varint wire type like the int32 fields, so field 2 takes tag 16.
    /// </summary>
    private bool isAutoResolve_;

    [DebuggerNonUserCode]
    public bool IsAutoResolve
    {
      get
      {
        return this.isAutoResolve_;
      }
      set
      {
        this.isAutoResolve_ = value;
      }
    }

    /// <summary>
    /// Tag 24 is (3 &lt;&lt; 3) | 0, meaning field 3 as a varint.
    /// </summary>
    public const int AutoResolveTypeFieldNumber = 3;
    private int autoResolveType_;

    [DebuggerNonUserCode]
    public int AutoResolveType
    {
      get
      {
        return this.autoResolveType_;
      }
      set
      {
        this.autoResolveType_ = value;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      if (this.AutoResolveLotterySkill != 0)
      {
        output.WriteRawTag((byte) 8);
        output.WriteInt32(this.AutoResolveLotterySkill);
      }
      // Only true is written. False is the default, and a reader lacking tag 16 ends with false as
      // well.
      if (this.IsAutoResolve)
      {
        output.WriteRawTag((byte) 16);
        output.WriteBool(this.IsAutoResolve);
      }
      if (this.AutoResolveType != 0)
      {
        output.WriteRawTag((byte) 24);
        output.WriteInt32(this.AutoResolveType);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      if (this.AutoResolveLotterySkill != 0)
        num += 1 + CodedOutputStream.ComputeInt32Size(this.AutoResolveLotterySkill);
      // A true bool always costs one tag byte and one value byte, so the constant 2 replaces a
      // size call.
      if (this.IsAutoResolve)
        num += 2;
      if (this.AutoResolveType != 0)
        num += 1 + CodedOutputStream.ComputeInt32Size(this.AutoResolveType);
      return num;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      while ((num = input.ReadTag()) != 0U)
      {
        // ReadBool treats any nonzero varint as true, so a sender writing 2 for field 2 still
        // yields IsAutoResolve = true.
        switch (num)
        {
          case 8:
            this.AutoResolveLotterySkill = input.ReadInt32();
            continue;
          case 16:
            this.IsAutoResolve = input.ReadBool();
            continue;
          case 24:
            this.AutoResolveType = input.ReadInt32();
            continue;
          default:
            input.SkipLastField();
            continue;
        }
      }
    }
  }
}

// MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL
namespace Protocol
{
  /// <summary>
  /// Result counterpart of the request above, with the same three fields, tags and omission rules.
  /// </summary>
  public sealed class MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL : Google.Protobuf.IMessage
  {
    private static readonly MessageParser<MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL> _parser = new MessageParser<MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL>(() => new MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL> Parser
    {
      get
      {
        return MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL._parser;
      }
    }

    public const int AutoResolveLotterySkillFieldNumber = 1;
    private int autoResolveLotterySkill_;

    [DebuggerNonUserCode]
    public int AutoResolveLotterySkill
    {
      get
      {
        return this.autoResolveLotterySkill_;
      }
      set
      {
        this.autoResolveLotterySkill_ = value;
      }
    }

    public const int IsAutoResolveFieldNumber = 2;
    private bool isAutoResolve_;

    [DebuggerNonUserCode]
    public bool IsAutoResolve
    {
      get
      {
        return this.isAutoResolve_;
      }
      set
      {
        this.isAutoResolve_ = value;
      }
    }

    public const int AutoResolveTypeFieldNumber = 3;
    private int autoResolveType_;

    [DebuggerNonUserCode]
    public int AutoResolveType
    {
      get
      {
        return this.autoResolveType_;
      }
      set
      {
        this.autoResolveType_ = value;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      if (this.AutoResolveLotterySkill != 0)
      {
        output.WriteRawTag((byte) 8);
        output.WriteInt32(this.AutoResolveLotterySkill);
      }
      // IsAutoResolve is written only when true, matching the constant 2 bytes added in
      // CalculateSize.
      if (this.IsAutoResolve)
      {
        output.WriteRawTag((byte) 16);
        output.WriteBool(this.IsAutoResolve);
      }
      if (this.AutoResolveType != 0)
      {
        output.WriteRawTag((byte) 24);
        output.WriteInt32(this.AutoResolveType);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      if (this.AutoResolveLotterySkill != 0)
        num += 1 + CodedOutputStream.ComputeInt32Size(this.AutoResolveLotterySkill);
      // Worked example: values 7, true and 1 give (1 + 1) + 2 + (1 + 1) = 6 bytes.
      if (this.IsAutoResolve)
        num += 2;
      if (this.AutoResolveType != 0)
        num += 1 + CodedOutputStream.ComputeInt32Size(this.AutoResolveType);
      return num;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      while ((num = input.ReadTag()) != 0U)
      {
        // Each recognised tag overwrites its field. Repeated occurrences leave the last value, and
        // unknown tags fall to the skip below.
        switch (num)
        {
          case 8:
            this.AutoResolveLotterySkill = input.ReadInt32();
            continue;
          case 16:
            this.IsAutoResolve = input.ReadBool();
            continue;
          case 24:
            this.AutoResolveType = input.ReadInt32();
            continue;
          default:
            input.SkipLastField();
            continue;
        }
      }
    }
  }
}

// MG_CG_REQ_COMPLETE_GUIDE
namespace Protocol
{
  /// <summary>
  /// Request carrying one USER_GUIDE_TYPE enum at field 1, encoded as a varint under tag 8.
  /// </summary>
  public sealed class MG_CG_REQ_COMPLETE_GUIDE : Google.Protobuf.IMessage
  {
    private static readonly MessageParser<MG_CG_REQ_COMPLETE_GUIDE> _parser = new MessageParser<MG_CG_REQ_COMPLETE_GUIDE>(() => new MG_CG_REQ_COMPLETE_GUIDE());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_REQ_COMPLETE_GUIDE> Parser
    {
      get
      {
        return MG_CG_REQ_COMPLETE_GUIDE._parser;
      }
    }

    public const int GuideTypeFieldNumber = 1;
    /// <summary>
    /// Starts at UgtNone, the value WriteTo treats as the default. A message parsed without tag 8
    /// therefore reports UgtNone.
    /// </summary>
    private USER_GUIDE_TYPE guideType_ = USER_GUIDE_TYPE.UgtNone;

    [DebuggerNonUserCode]
    public USER_GUIDE_TYPE GuideType
    {
      get
      {
        return this.guideType_;
      }
      set
      {
        this.guideType_ = value;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      // Only UgtNone is omitted. Any other value is written as its underlying int, including a
      // value with no named member.
      if (this.GuideType != USER_GUIDE_TYPE.UgtNone)
      {
        output.WriteRawTag((byte) 8);
        output.WriteEnum((int) this.GuideType);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      // ComputeEnumSize sizes the number like an int32 varint. For example, an enum whose
      // underlying value is 3 costs 1 + 1 = 2 bytes.
      if (this.GuideType != USER_GUIDE_TYPE.UgtNone)
        num += 1 + CodedOutputStream.ComputeEnumSize((int) this.GuideType);
      return num;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      while ((num = input.ReadTag()) != 0U)
      {
        // The read assigns the backing field directly. The cast keeps whatever number arrived even
        // if USER_GUIDE_TYPE names no member for it.
        if (num != 8U)
          input.SkipLastField();
        else
          this.guideType_ = (USER_GUIDE_TYPE) input.ReadEnum();
      }
    }
  }
}

// MG_CG_RLT_COMPLETE_GUIDE
namespace Protocol
{
  /// <summary>
  /// Result counterpart of the guide request, with the same enum field, tag and default.
  /// </summary>
  public sealed class MG_CG_RLT_COMPLETE_GUIDE : Google.Protobuf.IMessage
  {
    private static readonly MessageParser<MG_CG_RLT_COMPLETE_GUIDE> _parser = new MessageParser<MG_CG_RLT_COMPLETE_GUIDE>(() => new MG_CG_RLT_COMPLETE_GUIDE());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_RLT_COMPLETE_GUIDE> Parser
    {
      get
      {
        return MG_CG_RLT_COMPLETE_GUIDE._parser;
      }
    }

    public const int GuideTypeFieldNumber = 1;
    private USER_GUIDE_TYPE guideType_ = USER_GUIDE_TYPE.UgtNone;

    [DebuggerNonUserCode]
    public USER_GUIDE_TYPE GuideType
    {
      get
      {
        return this.guideType_;
      }
      set
      {
        this.guideType_ = value;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      // The same UgtNone omission as the request. An unset result encodes to zero bytes.
      if (this.GuideType != USER_GUIDE_TYPE.UgtNone)
      {
        output.WriteRawTag((byte) 8);
        output.WriteEnum((int) this.GuideType);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      // This sizes only what WriteTo emits, so the two conditions must stay identical.
      if (this.GuideType != USER_GUIDE_TYPE.UgtNone)
        num += 1 + CodedOutputStream.ComputeEnumSize((int) this.GuideType);
      return num;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      while ((num = input.ReadTag()) != 0U)
      {
        // Unknown tags are skipped. A repeated tag 8 leaves the last enum value read.
        if (num != 8U)
          input.SkipLastField();
        else
          this.guideType_ = (USER_GUIDE_TYPE) input.ReadEnum();
      }
    }
  }
}

// MG_CG_REQ_AUTO_LINEUP
namespace Protocol
{
  /// <summary>
  /// Request carrying a single bool at field 1 under tag 8.
  /// </summary>
  public sealed class MG_CG_REQ_AUTO_LINEUP : Google.Protobuf.IMessage
  {
    private static readonly MessageParser<MG_CG_REQ_AUTO_LINEUP> _parser = new MessageParser<MG_CG_REQ_AUTO_LINEUP>(() => new MG_CG_REQ_AUTO_LINEUP());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_REQ_AUTO_LINEUP> Parser
    {
      get
      {
        return MG_CG_REQ_AUTO_LINEUP._parser;
      }
    }

    public const int IsChooseFieldNumber = 1;
    private bool isChoose_;

    [DebuggerNonUserCode]
    public bool IsChoose
    {
      get
      {
        return this.isChoose_;
      }
      set
      {
        this.isChoose_ = value;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      // False is not written, so a request with IsChoose = false is an empty message on the wire.
      if (this.IsChoose)
      {
        output.WriteRawTag((byte) 8);
        output.WriteBool(this.IsChoose);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      // A true bool costs exactly two bytes: one tag byte and one value byte.
      if (this.IsChoose)
        num += 2;
      return num;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      while ((num = input.ReadTag()) != 0U)
      {
        // Reading leaves IsChoose unchanged when tag 8 is absent. Merging into an instance already
        // set to true keeps true.
        if (num != 8U)
          input.SkipLastField();
        else
          this.IsChoose = input.ReadBool();
      }
    }
  }
}

// MG_CG_RLT_AUTO_LINEUP
namespace Protocol
{
  /// <summary>
  /// Result counterpart of the lineup request, with the same single bool at field 1.
  /// </summary>
  public sealed class MG_CG_RLT_AUTO_LINEUP : Google.Protobuf.IMessage
  {
    private static readonly MessageParser<MG_CG_RLT_AUTO_LINEUP> _parser = new MessageParser<MG_CG_RLT_AUTO_LINEUP>(() => new MG_CG_RLT_AUTO_LINEUP());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_RLT_AUTO_LINEUP> Parser
    {
      get
      {
        return MG_CG_RLT_AUTO_LINEUP._parser;
      }
    }

    public const int IsChooseFieldNumber = 1;
    private bool isChoose_;

    [DebuggerNonUserCode]
    public bool IsChoose
    {
      get
      {
        return this.isChoose_;
      }
      set
      {
        this.isChoose_ = value;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      // Written only when true, so a false result and an empty result cannot be told apart on the
      // wire.
      if (this.IsChoose)
      {
        output.WriteRawTag((byte) 8);
        output.WriteBool(this.IsChoose);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      // The constant 2 must stay in step with the tag and bool written in WriteTo.
      if (this.IsChoose)
        num += 2;
      return num;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      while ((num = input.ReadTag()) != 0U)
      {
        // Tag 8 sets the bool and any other tag is discarded, so extra fields from a sender are
        // lost.
        if (num != 8U)
          input.SkipLastField();
        else
          this.IsChoose = input.ReadBool();
      }
    }
  }
}

// MG_CG_REQ_AUTO_OPEN_REPORT
namespace Protocol
{
  /// <summary>
  /// Request carrying a single bool at field 1. Its layout is byte-for-byte the same as the lineup
  /// messages above.
  /// </summary>
  public sealed class MG_CG_REQ_AUTO_OPEN_REPORT : Google.Protobuf.IMessage
  {
    private static readonly MessageParser<MG_CG_REQ_AUTO_OPEN_REPORT> _parser = new MessageParser<MG_CG_REQ_AUTO_OPEN_REPORT>(() => new MG_CG_REQ_AUTO_OPEN_REPORT());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_REQ_AUTO_OPEN_REPORT> Parser
    {
      get
      {
        return MG_CG_REQ_AUTO_OPEN_REPORT._parser;
      }
    }

    public const int IsChooseFieldNumber = 1;
    private bool isChoose_;

    [DebuggerNonUserCode]
    public bool IsChoose
    {
      get
      {
        return this.isChoose_;
      }
      set
      {
        this.isChoose_ = value;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      // Omitting false keeps the default state at zero bytes, the same as the other bool messages.
      if (this.IsChoose)
      {
        output.WriteRawTag((byte) 8);
        output.WriteBool(this.IsChoose);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      // Worked example: IsChoose = true encodes as the bytes 8 and 1, which is 2 bytes.
      if (this.IsChoose)
        num += 2;
      return num;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      while ((num = input.ReadTag()) != 0U)
      {
        // ReadBool maps any nonzero value to true. The last tag 8 in the input decides the result.
        if (num != 8U)
          input.SkipLastField();
        else
          this.IsChoose = input.ReadBool();
      }
    }
  }
}

// MG_CG_RLT_AUTO_OPEN_REPORT
namespace Protocol
{
  /// <summary>
  /// Result counterpart of the report request, with the same single bool at field 1.
  /// </summary>
  public sealed class MG_CG_RLT_AUTO_OPEN_REPORT : Google.Protobuf.IMessage
  {
    private static readonly MessageParser<MG_CG_RLT_AUTO_OPEN_REPORT> _parser = new MessageParser<MG_CG_RLT_AUTO_OPEN_REPORT>(() => new MG_CG_RLT_AUTO_OPEN_REPORT());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_RLT_AUTO_OPEN_REPORT> Parser
    {
      get
      {
        return MG_CG_RLT_AUTO_OPEN_REPORT._parser;
      }
    }

    public const int IsChooseFieldNumber = 1;
    private bool isChoose_;

    [DebuggerNonUserCode]
    public bool IsChoose
    {
      get
      {
        return this.isChoose_;
      }
      set
      {
        this.isChoose_ = value;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      // Nothing is written for false, matching CalculateSize returning 0.
      if (this.IsChoose)
      {
        output.WriteRawTag((byte) 8);
        output.WriteBool(this.IsChoose);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      // The size is either 0 or 2, depending only on IsChoose.
      if (this.IsChoose)
        num += 2;
      return num;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      while ((num = input.ReadTag()) != 0U)
      {
        // Fields are not reset before reading, so only a tag 8 in the input changes IsChoose.
        if (num != 8U)
          input.SkipLastField();
        else
          this.IsChoose = input.ReadBool();
      }
    }
  }
}

// MG_CG_RLT_SCORE_RACE_RANK
namespace Protocol
{
  /// <summary>
  /// Result carrying a list of DB_ROLE_INFO messages at field 1. Each element is encoded as its own
  /// length-delimited entry under the same tag.
  /// </summary>
  public sealed class MG_CG_RLT_SCORE_RACE_RANK : Google.Protobuf.IMessage
  {
    private static readonly MessageParser<MG_CG_RLT_SCORE_RACE_RANK> _parser = new MessageParser<MG_CG_RLT_SCORE_RACE_RANK>(() => new MG_CG_RLT_SCORE_RACE_RANK());

    [DebuggerNonUserCode]
    public static MessageParser<MG_CG_RLT_SCORE_RACE_RANK> Parser
    {
      get
      {
        return MG_CG_RLT_SCORE_RACE_RANK._parser;
      }
    }

    public const int RoleInfoListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is (1 &lt;&lt; 3) | 2, meaning field 1 with length-delimited wire type. This one
    /// codec drives writing, sizing and reading of the list, and MergeFrom checks the same value.
    /// </summary>
    private static readonly FieldCodec<DB_ROLE_INFO> _repeated_roleInfoList_codec = FieldCodec.ForMessage<DB_ROLE_INFO>(10U, DB_ROLE_INFO.Parser);
    /// <summary>
    /// The list is readonly and created with the instance, so it is never null. Callers fill it
    /// through RoleInfoList instead of replacing it.
    /// </summary>
    private readonly RepeatedField<DB_ROLE_INFO> roleInfoList_ = new RepeatedField<DB_ROLE_INFO>();

    [DebuggerNonUserCode]
    public RepeatedField<DB_ROLE_INFO> RoleInfoList
    {
      // There is no setter; every caller gets this same list instance.
      get
      {
        return this.roleInfoList_;
      }
    }

    [DebuggerNonUserCode]
    public void WriteTo(CodedOutputStream output)
    {
      // Each element is written as tag 10, a varint length, then the element's bytes, in list
      // order. An empty list writes nothing.
      this.roleInfoList_.WriteTo(output, MG_CG_RLT_SCORE_RACE_RANK._repeated_roleInfoList_codec);
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
      int num = 0;
      // For each element this adds one tag byte, the varint length prefix and the element size.
      // For example, two 20-byte elements give 2 * (1 + 1 + 20) = 44 bytes.
      return num + this.roleInfoList_.CalculateSize(MG_CG_RLT_SCORE_RACE_RANK._repeated_roleInfoList_codec);
    }

    [DebuggerNonUserCode]
    public void MergeFrom(CodedInputStream input)
    {
      uint num;
      // Entries are appended, never replaced. Merging into a message that already holds entries,
      // or reading several tag-10 entries, keeps all of them in arrival order.
      while ((num = input.ReadTag()) != 0U)
      {
        // Each tag-10 entry is parsed through the codec with DB_ROLE_INFO.Parser. Any other tag is
        // skipped without touching the list.
        if (num != 10U)
          input.SkipLastField();
        else
          this.roleInfoList_.AddEntriesFrom(input, MG_CG_RLT_SCORE_RACE_RANK._repeated_roleInfoList_codec);
      }
    }
  }
}
