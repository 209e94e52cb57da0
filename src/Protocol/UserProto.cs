#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// 通知
  /// </summary>
  public sealed class MG_CG_NOTIFY_GAME_SERVER_ERROR : pb::IMessage {
    /// <summary>
    /// One parser is shared by all users of the class; its factory creates an empty instance, and
    /// the library's ParseFrom methods fill that instance through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_NOTIFY_GAME_SERVER_ERROR> _parser = new pb::MessageParser<MG_CG_NOTIFY_GAME_SERVER_ERROR>(() => new MG_CG_NOTIFY_GAME_SERVER_ERROR());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_GAME_SERVER_ERROR> Parser { get { return _parser; } }

    /// <summary>
    /// Field numbers give the tag bytes used below: a tag is (field number &lt;&lt; 3) | wire type,
    /// so field 1 as a varint (wire type 0) is 8.
    /// </summary>
    public const int ErrorCodeFieldNumber = 1;
    /// <summary>
    /// A message whose input has no field 1 keeps this initial value after MergeFrom.
    /// </summary>
    private GameError errorCode_ = GameError.GeNone;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameError ErrorCode {
      get { return errorCode_; }
      set {
        errorCode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An enum whose numeric value is 0 is not written at all, so a receiver reads it back as
      // that zero value; any other value goes out as an int32 varint.
      if (ErrorCode != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ErrorCode);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ErrorCode != 0) {
        // One byte for tag 8 plus the varint length of the value, e.g. 1 + 1 = 2 for values 1 to
        // 127; a negative value is sign-extended and takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ErrorCode);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 when the input is used up, which ends the loop; fields may arrive in any
      // order, and a field that appears twice keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including field 1 sent with a different wire type, are skipped and not
            // stored, so they are lost if the message is re-encoded.
            input.SkipLastField();
            break;
          case 8: {
            // Stores into the backing field directly; the setter would do the same, since it only
            // assigns.
            errorCode_ = (GameError) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 请求登录GameServer
  /// </summary>
  public sealed class MG_CG_REQ_LOGIN : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_LOGIN> _parser = new pb::MessageParser<MG_CG_REQ_LOGIN>(() => new MG_CG_REQ_LOGIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_LOGIN> Parser { get { return _parser; } }

    /// <summary>
    /// Both IDs are int64 varints, under tags 8 (field 1) and 16 (field 2).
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

    public const int SessionIDFieldNumber = 2;
    private long sessionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SessionID {
      get { return sessionID_; }
      set {
        sessionID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero ID is left out, so the receiver cannot tell an explicit 0 from an absent field.
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      if (SessionID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(SessionID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        // Example: RoleID 300 needs a 2-byte varint, giving 1 + 2 = 3 bytes; a negative ID always
        // takes 10 bytes plus the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (SessionID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SessionID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields absent from the input leave the current property values untouched, so merging into
      // a reused instance can mix old and new data.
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
            SessionID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 返回登录GameServer
  /// </summary>
  public sealed class MG_CG_RLT_LOGIN : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_LOGIN> _parser = new pb::MessageParser<MG_CG_RLT_LOGIN>(() => new MG_CG_RLT_LOGIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_LOGIN> Parser { get { return _parser; } }

    /// <summary>
    /// The four fields, numbered 1 to 4, use tags 8, 16, 24 and 32, all with varint wire type 0.
    /// </summary>
    public const int IsSuceessFieldNumber = 1;
    private bool isSuceess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuceess {
      get { return isSuceess_; }
      set {
        isSuceess_ = value;
      }
    }

    /// <summary>
    ///b.是否为新用户
    /// </summary>
    public const int IsCreatorRoleFieldNumber = 2;
    private bool isCreatorRole_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsCreatorRole {
      get { return isCreatorRole_; }
      set {
        isCreatorRole_ = value;
      }
    }

    public const int RoleIDFieldNumber = 3;
    private long roleID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoleID {
      get { return roleID_; }
      set {
        roleID_ = value;
      }
    }

    public const int SessionIDFieldNumber = 4;
    private long sessionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SessionID {
      get { return sessionID_; }
      set {
        sessionID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // false is the default and is never written; true is written as tag 8 followed by one byte.
      if (IsSuceess != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsSuceess);
      }
      if (IsCreatorRole != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsCreatorRole);
      }
      if (RoleID != 0L) {
        // Tag 24 is field 3 shifted left three bits with wire type 0; tag 32 below is field 4 the
        // same way.
        output.WriteRawTag(24);
        output.WriteInt64(RoleID);
      }
      if (SessionID != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(SessionID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsSuceess != false) {
        // A bool always encodes as a single varint byte, so each true flag costs exactly 2 bytes
        // including its tag.
        size += 1 + 1;
      }
      if (IsCreatorRole != false) {
        size += 1 + 1;
      }
      if (RoleID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (SessionID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SessionID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Tags can come in any order; fields not seen keep whatever the instance already held.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            IsSuceess = input.ReadBool();
            break;
          }
          case 16: {
            IsCreatorRole = input.ReadBool();
            break;
          }
          case 24: {
            RoleID = input.ReadInt64();
            break;
          }
          case 32: {
            SessionID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 返回心跳
  /// </summary>
  public sealed class MG_CG_RLT_HEART_BEAT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_HEART_BEAT> _parser = new pb::MessageParser<MG_CG_RLT_HEART_BEAT>(() => new MG_CG_RLT_HEART_BEAT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_HEART_BEAT> Parser { get { return _parser; } }

    /// <summary>
    /// With Tick at 0 the whole message encodes to zero bytes, and an empty input decodes back to
    /// Tick 0.
    /// </summary>
    public const int TickFieldNumber = 1;
    private long tick_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Tick {
      get { return tick_; }
      set {
        tick_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Tick != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Tick);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Tick != 0L) {
        // Example: Tick 1000 needs a 2-byte varint, so the message is 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Tick);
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
            Tick = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 请求创建角色
  /// </summary>
  public sealed class MG_CG_REQ_CREATOR_ROLE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_CREATOR_ROLE> _parser = new pb::MessageParser<MG_CG_REQ_CREATOR_ROLE>(() => new MG_CG_REQ_CREATOR_ROLE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_CREATOR_ROLE> Parser { get { return _parser; } }

    /// <summary>
    /// CharacterID is an int32 varint under tag 8; RoleName is field 2 with wire type 2
    /// (length-delimited), which gives tag 18.
    /// </summary>
    public const int CharacterIDFieldNumber = 1;
    private int characterID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterID {
      get { return characterID_; }
      set {
        characterID_ = value;
      }
    }

    public const int RoleNameFieldNumber = 2;
    private string roleName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoleName {
      get { return roleName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so RoleName is never null and the
        // Length tests below can read it directly.
        roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A negative CharacterID is sign-extended to 64 bits on the wire and so takes 10 bytes after
      // the tag.
      if (CharacterID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CharacterID);
      }
      // An empty name is left out; Length counts UTF-16 chars, while the bytes actually written
      // are the UTF-8 encoding.
      if (RoleName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RoleName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharacterID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterID);
      }
      if (RoleName.Length != 0) {
        // ComputeStringSize covers the length prefix plus the UTF-8 bytes: "abcd" gives 1 + (1 +
        // 4) = 6 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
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
            CharacterID = input.ReadInt32();
            break;
          }
          case 18: {
            // The decoded string goes through the setter, so it passes the same not-null check as
            // a caller's assignment.
            RoleName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 请求角色重连
  /// </summary>
  public sealed class MG_CG_REQ_RE_CONNECT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_RE_CONNECT> _parser = new pb::MessageParser<MG_CG_REQ_RE_CONNECT>(() => new MG_CG_REQ_RE_CONNECT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_RE_CONNECT> Parser { get { return _parser; } }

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
    /// OldSessionID sits in field 2 (tag 16), the slot the login request uses for SessionID, so
    /// both messages share the same wire layout.
    /// </summary>
    public const int OldSessionIDFieldNumber = 2;
    private long oldSessionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OldSessionID {
      get { return oldSessionID_; }
      set {
        oldSessionID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each ID is written only when nonzero, in field-number order.
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      if (OldSessionID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(OldSessionID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (OldSessionID != 0L) {
        // Example: RoleID 5 and OldSessionID 0 give 1 + 1 = 2 bytes, since the zero field adds
        // nothing.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OldSessionID);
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
            // A reconnect input holding only tag 16 leaves RoleID at its previous value.
            RoleID = input.ReadInt64();
            break;
          }
          case 16: {
            OldSessionID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 返回角色重连
  /// </summary>
  public sealed class MG_CG_RLT_RE_CONNECT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_RE_CONNECT> _parser = new pb::MessageParser<MG_CG_RLT_RE_CONNECT>(() => new MG_CG_RLT_RE_CONNECT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_RE_CONNECT> Parser { get { return _parser; } }

    /// <summary>
    /// Field 1 is a bool under tag 8; fields 2 and 3 are int64 varints under tags 16 and 24.
    /// </summary>
    public const int IsSuceessFieldNumber = 1;
    private bool isSuceess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuceess {
      get { return isSuceess_; }
      set {
        isSuceess_ = value;
      }
    }

    public const int SessionIDFieldNumber = 2;
    private long sessionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SessionID {
      get { return sessionID_; }
      set {
        sessionID_ = value;
      }
    }

    public const int FightingLogicIDFieldNumber = 3;
    private long fightingLogicID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightingLogicID {
      get { return fightingLogicID_; }
      set {
        fightingLogicID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order, though MergeFrom accepts them in any order.
      if (IsSuceess != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsSuceess);
      }
      if (SessionID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(SessionID);
      }
      if (FightingLogicID != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(FightingLogicID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsSuceess != false) {
        // The true flag always costs 2 bytes: one for the tag, one for the value.
        size += 1 + 1;
      }
      if (SessionID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SessionID);
      }
      if (FightingLogicID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightingLogicID);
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
            IsSuceess = input.ReadBool();
            break;
          }
          case 16: {
            SessionID = input.ReadInt64();
            break;
          }
          case 24: {
            // A FightingLogicID of 0 is never sent, so the receiver sees 0 both when the sender
            // set 0 and when it left the field unset.
            FightingLogicID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
