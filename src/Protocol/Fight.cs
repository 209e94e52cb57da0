/*
 * Defines protocol buffer messages for fight and shop traffic: skill purchase notices, shop lock
 * toggles, pause requests and results, and role data for a fight. Every class follows the same
 * cycle. WriteTo emits each set field as a tag followed by its value. CalculateSize predicts the
 * exact byte count WriteTo will produce. MergeFrom reads tags until the input ends. A tag is the
 * field number shifted left three bits, OR'd with the wire type, so field 3 as a varint is 24 and
 * field 3 as a length-delimited value is 26. Zero, false and empty values are never written.
 * ST_FIGHT_ROLE_INFO nests one ST_ROLE_BASE_INFO and a list of ST_ROLE_SKILL_ITEM.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
/// <summary>
/// 技能购买
/// </summary>
public sealed partial class MG_CG_NOTIFY_SELL_SKILL : pb::IMessage
{
  /// <summary>
  /// One parser is shared by all callers. Its lambda builds a fresh instance for each parse, and
  /// MergeFrom then fills that instance from the input.
  /// </summary>
  private static readonly pb::MessageParser<MG_CG_NOTIFY_SELL_SKILL> _parser = new pb::MessageParser<MG_CG_NOTIFY_SELL_SKILL>(() => new MG_CG_NOTIFY_SELL_SKILL());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_NOTIFY_SELL_SKILL> Parser { get { return _parser; } }

  /// <summary>
  /// 角色ID
  /// </summary>
  public const int RoleIDFieldNumber = 1;
  /// <summary>
  /// Starts at 0, which WriteTo treats as unset, so a role ID of 0 never reaches the wire.
  /// </summary>
  private long roleID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoleID {
    get { return roleID_; }
    set {
      roleID_ = value;
    }
  }

  public const int TargetPosFieldNumber = 2;
  private int targetPos_;
  /// <summary>
  /// 目标位置
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int TargetPos {
    get { return targetPos_; }
    set {
      targetPos_ = value;
    }
  }

  public const int TickTimeFieldNumber = 3;
  private long tickTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long TickTime {
    get { return tickTime_; }
    set {
      tickTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 with wire type 0 (varint). A zero value is skipped, and the reader then
    // keeps its default of 0.
    if (RoleID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(RoleID);
    }
    if (TargetPos != 0) {
      // Tag 16 is field 2 as a varint.
      output.WriteRawTag(16);
      output.WriteInt32(TargetPos);
    }
    if (TickTime != 0L) {
      // Tag 24 is field 3 as a varint.
      output.WriteRawTag(24);
      output.WriteInt64(TickTime);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // The total must equal what WriteTo writes, because callers size buffers from it. Each tag
    // costs 1 byte because every field number here is below 16.
    int size = 0;
    if (RoleID != 0L) {
      // Worked example: a RoleID of 300 needs a 2-byte varint, so with its tag this adds 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
    }
    if (TargetPos != 0) {
      // A negative int32 is sign-extended to 64 bits, so it costs 10 bytes plus the tag.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetPos);
    }
    if (TickTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. Fields absent from the input
    // keep their current values, so merging into a reused instance leaves earlier data in place.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are skipped and their values dropped, so extra fields from a sender
          // do not break parsing.
          input.SkipLastField();
          break;
        case 8: {
          // If field 1 appears more than once, each read overwrites the last, so the final
          // occurrence wins.
          RoleID = input.ReadInt64();
          break;
        }
        case 16: {
          TargetPos = input.ReadInt32();
          break;
        }
        case 24: {
          TickTime = input.ReadInt64();
          break;
        }
      }
    }
  }

}

/// <summary>
/// 开启关闭商店
/// </summary>
public sealed partial class MG_CG_REQ_SWITCH_LOCK_SHOP : pb::IMessage
{
  private static readonly pb::MessageParser<MG_CG_REQ_SWITCH_LOCK_SHOP> _parser = new pb::MessageParser<MG_CG_REQ_SWITCH_LOCK_SHOP>(() => new MG_CG_REQ_SWITCH_LOCK_SHOP());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_REQ_SWITCH_LOCK_SHOP> Parser { get { return _parser; } }

  /// <summary>
  /// 开启关闭商店
  /// </summary>
  public const int IsSwitchOnFieldNumber = 1;
  private bool isSwitchOn_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSwitchOn {
    get { return isSwitchOn_; }
    set {
      isSwitchOn_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // False is not written, so a missing field and false look identical to the receiver.
    if (IsSwitchOn != false) {
      output.WriteRawTag(8);
      output.WriteBool(IsSwitchOn);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (IsSwitchOn != false) {
      // One byte for tag 8 and one byte for the bool varint.
      size += 1 + 1;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // Any nonzero varint reads as true.
          IsSwitchOn = input.ReadBool();
          break;
        }
      }
    }
  }

}

/// <summary>
/// 商店开关状态广播
/// </summary>
public sealed partial class MG_CG_NOTIFY_SWITCH_LOCK_SHOP : pb::IMessage
{
  private static readonly pb::MessageParser<MG_CG_NOTIFY_SWITCH_LOCK_SHOP> _parser = new pb::MessageParser<MG_CG_NOTIFY_SWITCH_LOCK_SHOP>(() => new MG_CG_NOTIFY_SWITCH_LOCK_SHOP());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_NOTIFY_SWITCH_LOCK_SHOP> Parser { get { return _parser; } }

  /// <summary>
  /// 角色ID
  /// </summary>
  public const int RoleIDFieldNumber = 1;
  /// <summary>
  /// Zero is treated as unset and is not serialized.
  /// </summary>
  private long roleID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoleID {
    get { return roleID_; }
    set {
      roleID_ = value;
    }
  }

  public const int IsSwitchOnFieldNumber = 2;
  private bool isSwitchOn_;
  /// <summary>
  /// 是否是开启状态
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSwitchOn {
    get { return isSwitchOn_; }
    set {
      isSwitchOn_ = value;
    }
  }

  public const int TickTimeFieldNumber = 3;
  private long tickTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long TickTime {
    get { return tickTime_; }
    set {
      tickTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (RoleID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(RoleID);
    }
    // Field 2 is a bool carried as a varint under tag 16. It is written only when true.
    if (IsSwitchOn != false) {
      output.WriteRawTag(16);
      output.WriteBool(IsSwitchOn);
    }
    if (TickTime != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(TickTime);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (RoleID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
    }
    if (IsSwitchOn != false) {
      // Tag plus a one-byte bool.
      size += 1 + 1;
    }
    if (TickTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          RoleID = input.ReadInt64();
          break;
        }
        case 16: {
          // A missing tag 16 leaves IsSwitchOn at its current value.
          IsSwitchOn = input.ReadBool();
          break;
        }
        case 24: {
          TickTime = input.ReadInt64();
          break;
        }
      }
    }
  }

}

/// <summary>
/// 请求暂停战斗
/// </summary>
public sealed partial class MG_CG_REQ_PAUSE_FIGHT : pb::IMessage
{
  private static readonly pb::MessageParser<MG_CG_REQ_PAUSE_FIGHT> _parser = new pb::MessageParser<MG_CG_REQ_PAUSE_FIGHT>(() => new MG_CG_REQ_PAUSE_FIGHT());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_REQ_PAUSE_FIGHT> Parser { get { return _parser; } }

  /// <summary>
  /// 是否暂停战斗
  /// </summary>
  public const int IsPauseFieldNumber = 1;
  private bool isPause_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsPause {
    get { return isPause_; }
    set {
      isPause_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // When IsPause is false the message serializes to zero bytes. An empty body therefore parses
    // as not paused.
    if (IsPause != false) {
      output.WriteRawTag(8);
      output.WriteBool(IsPause);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (IsPause != false) {
      size += 1 + 1;
    }
    // The result is always 0 or 2 bytes.
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          IsPause = input.ReadBool();
          break;
        }
      }
    }
  }

}

/// <summary>
/// 战斗暂停通知
/// </summary>
public sealed partial class MG_CG_RLT_PAUSE_FIGHT : pb::IMessage
{
  private static readonly pb::MessageParser<MG_CG_RLT_PAUSE_FIGHT> _parser = new pb::MessageParser<MG_CG_RLT_PAUSE_FIGHT>(() => new MG_CG_RLT_PAUSE_FIGHT());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_RLT_PAUSE_FIGHT> Parser { get { return _parser; } }

  /// <summary>
  /// 是否暂停战斗
  /// </summary>
  public const int IsPauseFieldNumber = 1;
  private bool isPause_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsPause {
    get { return isPause_; }
    set {
      isPause_ = value;
    }
  }

  public const int CutDownTimeFieldNumber = 2;
  private int cutDownTime_;
  /// <summary>
  /// 剩余时间
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CutDownTime {
    get { return cutDownTime_; }
    set {
      cutDownTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (IsPause != false) {
      output.WriteRawTag(8);
      output.WriteBool(IsPause);
    }
    // Field 2 uses tag 16. A CutDownTime of 0 is omitted and reads back as 0.
    if (CutDownTime != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(CutDownTime);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (IsPause != false) {
      size += 1 + 1;
    }
    if (CutDownTime != 0) {
      // Worked example: a CutDownTime of 30 fits in one varint byte, giving 2 bytes with the tag.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CutDownTime);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          IsPause = input.ReadBool();
          break;
        }
        case 16: {
          // Overwrites any CutDownTime already held. A later occurrence in the same input wins.
          CutDownTime = input.ReadInt32();
          break;
        }
      }
    }
  }

}

public sealed partial class ST_ROLE_BASE_INFO : pb::IMessage
{
  private static readonly pb::MessageParser<ST_ROLE_BASE_INFO> _parser = new pb::MessageParser<ST_ROLE_BASE_INFO>(() => new ST_ROLE_BASE_INFO());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ST_ROLE_BASE_INFO> Parser { get { return _parser; } }

  /// <summary>
  /// 角色ID
  /// </summary>
  public const int RoleIDFieldNumber = 1;
  private long roleID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoleID {
    get { return roleID_; }
    set {
      roleID_ = value;
    }
  }

  /// <summary>
  /// 角色图鉴ID
  /// </summary>
  public const int CharacterIDFieldNumber = 2;
  private int characterID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CharacterID {
    get { return characterID_; }
    set {
      characterID_ = value;
    }
  }

  public const int NameFieldNumber = 3;
  /// <summary>
  /// Starts as an empty string rather than null. This lets the Name.Length checks in WriteTo and
  /// CalculateSize run without a null test, and an unset name writes nothing.
  /// </summary>
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Name {
    get { return name_; }
    set {
      // A null value throws ArgumentNullException. To clear the name, assign an empty string.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int LevelFieldNumber = 4;
  private int level_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Level {
    get { return level_; }
    set {
      level_ = value;
    }
  }

  /// <summary>
  /// 经验值
  /// </summary>
  public const int ExpFieldNumber = 5;
  private int exp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Exp {
    get { return exp_; }
    set {
      exp_ = value;
    }
  }

  /// <summary>
  /// 头像ID
  /// </summary>
  public const int CharacterHeadIconIDFieldNumber = 6;
  private int characterHeadIconID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CharacterHeadIconID {
    get { return characterHeadIconID_; }
    set {
      characterHeadIconID_ = value;
    }
  }

  /// <summary>
  /// 头像框ID
  /// </summary>
  public const int CharacterFrameIDFieldNumber = 7;
  private int characterFrameID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CharacterFrameID {
    get { return characterFrameID_; }
    set {
      characterFrameID_ = value;
    }
  }

  /// <summary>
  /// 段位分数
  /// </summary>
  public const int RankScoreFieldNumber = 8;
  private int rankScore_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RankScore {
    get { return rankScore_; }
    set {
      rankScore_ = value;
    }
  }

  public const int EloScroeFieldNumber = 9;
  private int eloScroe_;
  /// <summary>
  /// Elo匹配积分
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int EloScroe {
    get { return eloScroe_; }
    set {
      eloScroe_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (RoleID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(RoleID);
    }
    if (CharacterID != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(CharacterID);
    }
    if (Name.Length != 0) {
      // Tag 26 is field 3 with wire type 2 (length-delimited). WriteString writes the UTF-8 byte
      // length, then the bytes.
      output.WriteRawTag(26);
      output.WriteString(Name);
    }
    if (Level != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Level);
    }
    if (Exp != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Exp);
    }
    if (CharacterHeadIconID != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(CharacterHeadIconID);
    }
    if (CharacterFrameID != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(CharacterFrameID);
    }
    if (RankScore != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(RankScore);
    }
    // Tag 72 is field 9 as a varint.
    if (EloScroe != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(EloScroe);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (RoleID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
    }
    if (CharacterID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterID);
    }
    if (Name.Length != 0) {
      // The computed size includes the length prefix. Worked example: "abc" is 1 length byte plus
      // 3 data bytes, so 5 bytes with the tag. Characters outside ASCII take more than one UTF-8
      // byte each.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (Level != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
    }
    if (Exp != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
    }
    if (CharacterHeadIconID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterHeadIconID);
    }
    if (CharacterFrameID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterFrameID);
    }
    if (RankScore != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RankScore);
    }
    if (EloScroe != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EloScroe);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          RoleID = input.ReadInt64();
          break;
        }
        case 16: {
          CharacterID = input.ReadInt32();
          break;
        }
        case 26: {
          // Goes through the Name setter. ReadString returns an empty string for a zero-length
          // value, never null.
          Name = input.ReadString();
          break;
        }
        case 32: {
          Level = input.ReadInt32();
          break;
        }
        case 40: {
          Exp = input.ReadInt32();
          break;
        }
        case 48: {
          CharacterHeadIconID = input.ReadInt32();
          break;
        }
        case 56: {
          CharacterFrameID = input.ReadInt32();
          break;
        }
        case 64: {
          RankScore = input.ReadInt32();
          break;
        }
        case 72: {
          EloScroe = input.ReadInt32();
          break;
        }
      }
    }
  }

}

public sealed partial class ST_FIGHT_ROLE_INFO : pb::IMessage
{
  private static readonly pb::MessageParser<ST_FIGHT_ROLE_INFO> _parser = new pb::MessageParser<ST_FIGHT_ROLE_INFO>(() => new ST_FIGHT_ROLE_INFO());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ST_FIGHT_ROLE_INFO> Parser { get { return _parser; } }

  public const int BaseInfoFieldNumber = 1;
  /// <summary>
  /// Null means absent. WriteTo and CalculateSize test this field directly and skip the nested
  /// message when it is null.
  /// </summary>
  private ST_ROLE_BASE_INFO baseInfo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ST_ROLE_BASE_INFO BaseInfo {
    get { return baseInfo_; }
    set {
      baseInfo_ = value;
    }
  }

  public const int MaxHPFieldNumber = 2;
  private int maxHP_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int MaxHP {
    get { return maxHP_; }
    set {
      maxHP_ = value;
    }
  }

  public const int DefaultCoinFieldNumber = 3;
  private int defaultCoin_;
  /// <summary>
  /// 默认银币
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int DefaultCoin {
    get { return defaultCoin_; }
    set {
      defaultCoin_ = value;
    }
  }

  public const int RoundAddExpFieldNumber = 4;
  private int roundAddExp_;
  /// <summary>
  /// 每回合加的经验值
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RoundAddExp {
    get { return roundAddExp_; }
    set {
      roundAddExp_ = value;
    }
  }

  public const int RoundAddCoinFieldNumber = 5;
  private int roundAddCoin_;
  /// <summary>
  /// 每回合加的银币
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RoundAddCoin {
    get { return roundAddCoin_; }
    set {
      roundAddCoin_ = value;
    }
  }

  public const int WinAddCoinFieldNumber = 6;
  private int winAddCoin_;
  /// <summary>
  /// 胜利加的银币
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int WinAddCoin {
    get { return winAddCoin_; }
    set {
      winAddCoin_ = value;
    }
  }

  public const int SkillItemListFieldNumber = 7;
  /// <summary>
  /// Tag 58 is field 7 as length-delimited. Each list element is written under its own tag with its
  /// own length prefix, using ST_ROLE_SKILL_ITEM.Parser to read it back.
  /// </summary>
  private static readonly pb::FieldCodec<ST_ROLE_SKILL_ITEM> _repeated_skillItemList_codec
      = pb::FieldCodec.ForMessage(58, ST_ROLE_SKILL_ITEM.Parser);
  /// <summary>
  /// The list is readonly and the property has no setter. Callers change its contents, and the list
  /// is never null.
  /// </summary>
  private readonly pbc::RepeatedField<ST_ROLE_SKILL_ITEM> skillItemList_ = new pbc::RepeatedField<ST_ROLE_SKILL_ITEM>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<ST_ROLE_SKILL_ITEM> SkillItemList {
    get { return skillItemList_; }
  }

  public const int IsAutoLineupFieldNumber = 8;
  private bool isAutoLineup_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsAutoLineup {
    get { return isAutoLineup_; }
    set {
      isAutoLineup_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 10 is field 1 as length-delimited. WriteMessage writes the nested message's size, then
    // its body.
    if (baseInfo_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(BaseInfo);
    }
    if (MaxHP != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(MaxHP);
    }
    if (DefaultCoin != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(DefaultCoin);
    }
    if (RoundAddExp != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(RoundAddExp);
    }
    if (RoundAddCoin != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(RoundAddCoin);
    }
    if (WinAddCoin != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(WinAddCoin);
    }
    // Writes one tag and message per element, in list order. An empty list writes nothing. This
    // call sits between fields 6 and 8, so the output stays in field-number order.
    skillItemList_.WriteTo(output, _repeated_skillItemList_codec);
    if (IsAutoLineup != false) {
      output.WriteRawTag(64);
      output.WriteBool(IsAutoLineup);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (baseInfo_ != null) {
      // ComputeMessageSize counts the nested body plus its varint length prefix, so the result
      // must agree with the nested CalculateSize.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseInfo);
    }
    if (MaxHP != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxHP);
    }
    if (DefaultCoin != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(DefaultCoin);
    }
    if (RoundAddExp != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoundAddExp);
    }
    if (RoundAddCoin != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoundAddCoin);
    }
    if (WinAddCoin != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinAddCoin);
    }
    // This adds tag, length and body for every element. For an empty list it adds nothing.
    size += skillItemList_.CalculateSize(_repeated_skillItemList_codec);
    if (IsAutoLineup != false) {
      size += 1 + 1;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // A new instance is created only when none exists. Repeated field-1 entries, or a merge
          // into an object that already has BaseInfo, therefore fold into the same instance: later
          // data overrides only the fields it carries.
          if (baseInfo_ == null) {
            baseInfo_ = new ST_ROLE_BASE_INFO();
          }
          input.ReadMessage(baseInfo_);
          break;
        }
        case 16: {
          MaxHP = input.ReadInt32();
          break;
        }
        case 24: {
          DefaultCoin = input.ReadInt32();
          break;
        }
        case 32: {
          RoundAddExp = input.ReadInt32();
          break;
        }
        case 40: {
          RoundAddCoin = input.ReadInt32();
          break;
        }
        case 48: {
          WinAddCoin = input.ReadInt32();
          break;
        }
        case 58: {
          // Appends to the list without clearing it. Merging the same bytes twice yields every
          // skill item twice.
          skillItemList_.AddEntriesFrom(input, _repeated_skillItemList_codec);
          break;
        }
        case 64: {
          // Tag 64 is field 8 as a varint. Only true is ever written, so a missing tag leaves
          // IsAutoLineup unchanged.
          IsAutoLineup = input.ReadBool();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
