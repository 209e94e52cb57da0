/*
 * Protocol Buffers message classes that carry gateway and game-server connection records,
 * per-server rank lists, and fight records, each encoding itself to and decoding itself from the
 * protobuf wire format. Every class follows the same cycle: WriteTo emits each non-default field
 * as a tag followed by its value, CalculateSize predicts exactly that byte count, and MergeFrom
 * loops over incoming tags, dispatching each to a field and skipping any it does not recognise.
 * Nesting ties the classes together: DB_GAME_SERVER_INFO embeds ST_GAME_SERVER_RANK_DATA, and
 * DB_FIGHT_RECORD_INFO embeds ST_FIGHT_RECORD_DETAILED_DATA, which holds lists of
 * ST_FIGHT_MESSAGE_ITEM and ST_ROLE_DETAILED_RECORD_ITEM. When a parent writes a nested message it
 * uses the child's CalculateSize as the length prefix, so WriteTo and CalculateSize must stay in
 * step in every class.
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
  /// 存储登陆网关的ip与端口的结构
  /// </summary>
  public sealed class DB_LOGIN_GATEWAY_INFO : pb::IMessage
      {
    /// <summary>
    /// One shared parser per class; its factory makes a fresh empty instance for each parse, and
    /// the library then fills that instance through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<DB_LOGIN_GATEWAY_INFO> _parser = new pb::MessageParser<DB_LOGIN_GATEWAY_INFO>(() => new DB_LOGIN_GATEWAY_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DB_LOGIN_GATEWAY_INFO> Parser { get { return _parser; } }

          /// <summary>
          /// Field numbers are the wire identity of each field, not the property names; the tag
          /// written for a field is (number &lt;&lt; 3) | wire type, so renumbering a field breaks
          /// compatibility with bytes already stored or sent.
          /// </summary>
          public const int GatewayIDFieldNumber = 1;
    private int gatewayID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GatewayID
    {
      get { return gatewayID_; }
      set
      {
        gatewayID_ = value;
      }
    }

    /// <summary>Field number for the "ExternalIP" field.</summary>
    public const int ExternalIPFieldNumber = 2;
    /// <summary>
    /// Strings start as "" rather than null, so WriteTo and CalculateSize can test Length without a
    /// null check; the setter keeps that invariant.
    /// </summary>
    private string externalIP_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ExternalIP
    {
      get { return externalIP_; }
      set
      {
        // CheckNotNull throws ArgumentNullException on null, so callers must assign "" to clear
        // the field; the empty string is then treated as absent and omitted from the output.
        externalIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "InteriorIP" field.</summary>
    public const int InteriorIPFieldNumber = 3;
    private string interiorIP_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string InteriorIP
    {
      get { return interiorIP_; }
      set
      {
        interiorIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Port" field.</summary>
    public const int PortFieldNumber = 4;
    /// <summary>
    /// No range check is made on the port; any int is accepted, and a negative value is encoded as
    /// a sign-extended 10-byte varint rather than failing.
    /// </summary>
    private int port_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Port
    {
      get { return port_; }
      set
      {
        port_ = value;
      }
    }

    /// <summary>Field number for the "TargetServerID" field.</summary>
    public const int TargetServerIDFieldNumber = 5;
    private int targetServerID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TargetServerID
    {
      get { return targetServerID_; }
      set
      {
        targetServerID_ = value;
      }
    }

    /// <summary>
    /// Fields are written in ascending field-number order, and each one only when it differs from
    /// its default, so an instance with every field at its default serialises to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output)
    {
      // Zero is the proto3 default and is left out; a reader then sees GatewayID as 0 either way,
      // so "unset" and "set to 0" cannot be told apart.
      if (GatewayID != 0)
      {
        // 8 is field 1 with wire type 0 (varint): (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteInt32(GatewayID);
      }
      if (ExternalIP.Length != 0)
      {
        // 18 is field 2 with wire type 2 (length-delimited): (2 << 3) | 2, so the string is
        // written as a length varint followed by its UTF-8 bytes.
        output.WriteRawTag(18);
        output.WriteString(ExternalIP);
      }
      if (InteriorIP.Length != 0)
      {
        // 26 is field 3, length-delimited: (3 << 3) | 2.
        output.WriteRawTag(26);
        output.WriteString(InteriorIP);
      }
      if (Port != 0)
      {
        // 32 is field 4, varint: (4 << 3) | 0.
        output.WriteRawTag(32);
        output.WriteInt32(Port);
      }
      if (TargetServerID != 0)
      {
        // 40 is field 5, varint: (5 << 3) | 0.
        output.WriteRawTag(40);
        output.WriteInt32(TargetServerID);
      }
    }

    /// <summary>
    /// Mirrors WriteTo condition for condition; if one gains or loses a field without the other, a
    /// parent that length-prefixes this message with the computed size produces corrupt output.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize()
    {
      int size = 0;
      if (GatewayID != 0)
      {
        // The 1 is the one-byte tag (every tag here is under 128); for example, GatewayID 300 is a
        // 2-byte varint, giving 3 bytes in total.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GatewayID);
      }
      if (ExternalIP.Length != 0)
      {
        // ComputeStringSize counts the length varint plus the UTF-8 bytes; a 9-character ASCII
        // string is 1 + 9 = 10, plus the tag byte makes 11.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExternalIP);
      }
      if (InteriorIP.Length != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InteriorIP);
      }
      if (Port != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
      }
      if (TargetServerID != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetServerID);
      }
      return size;
    }

    /// <summary>
    /// Merges rather than replaces: scalar fields that appear in the input overwrite current
    /// values, while fields missing from the input keep whatever the instance already held.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the current length limit of an enclosing
      // message, which ends the loop.
      while ((tag = input.ReadTag()) != 0)
      {
      switch(tag) {
          default:
            // Tags with unknown numbers or unexpected wire types are skipped and not stored, so
            // decoding and then re-encoding drops them.
            input.SkipLastField();
            break;
          case 8: {
            // If the same field occurs more than once in the input, the last occurrence wins.
            GatewayID = input.ReadInt32();
            break;
          }
          case 18: {
            // Goes through the property setter; ReadString yields a non-null string, so the
            // not-null check passes.
            ExternalIP = input.ReadString();
            break;
          }
          case 26: {
            InteriorIP = input.ReadString();
            break;
          }
          case 32: {
            Port = input.ReadInt32();
            break;
          }
          case 40: {
            TargetServerID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 用于保存游戏服务器ip与端口等信息
  /// </summary>
  public sealed class DB_GAME_SERVER_INFO : pb::IMessage
      {
    /// <summary>
    /// Same first five fields and tags as DB_LOGIN_GATEWAY_INFO, plus the optional nested RankData
    /// as field 6.
    /// </summary>
    private static readonly pb::MessageParser<DB_GAME_SERVER_INFO> _parser = new pb::MessageParser<DB_GAME_SERVER_INFO>(() => new DB_GAME_SERVER_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DB_GAME_SERVER_INFO> Parser { get { return _parser; } }

          public const int ServerIDFieldNumber = 1;
    private int serverID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ServerID
    {
      get { return serverID_; }
      set
      {
        serverID_ = value;
      }
    }

    /// <summary>Field number for the "ExternalIP" field.</summary>
    public const int ExternalIPFieldNumber = 2;
    private string externalIP_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ExternalIP
    {
      get { return externalIP_; }
      set
      {
        externalIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "InteriorIP" field.</summary>
    public const int InteriorIPFieldNumber = 3;
    private string interiorIP_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string InteriorIP
    {
      get { return interiorIP_; }
      set
      {
        interiorIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Port" field.</summary>
    public const int PortFieldNumber = 4;
    private int port_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Port
    {
      get { return port_; }
      set
      {
        port_ = value;
      }
    }

    /// <summary>Field number for the "TargetServerID" field.</summary>
    public const int TargetServerIDFieldNumber = 5;
    private int targetServerID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TargetServerID
    {
      get { return targetServerID_; }
      set
      {
        targetServerID_ = value;
      }
    }

    /// <summary>Field number for the "RankData" field.</summary>
    public const int RankDataFieldNumber = 6;
    /// <summary>
    /// Null by default, and null means "not present": nothing is written for it, and it is created
    /// only when it is assigned or decoded.
    /// </summary>
    private ST_GAME_SERVER_RANK_DATA rankData_;
    /// <summary>
    /// 游戏服务器一些排行榜数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ST_GAME_SERVER_RANK_DATA RankData
    {
      get { return rankData_; }
      set
      {
        rankData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (ServerID != 0)
      {
        output.WriteRawTag(8);
        output.WriteInt32(ServerID);
      }
      if (ExternalIP.Length != 0)
      {
        output.WriteRawTag(18);
        output.WriteString(ExternalIP);
      }
      if (InteriorIP.Length != 0)
      {
        output.WriteRawTag(26);
        output.WriteString(InteriorIP);
      }
      if (Port != 0)
      {
        output.WriteRawTag(32);
        output.WriteInt32(Port);
      }
      if (TargetServerID != 0)
      {
        output.WriteRawTag(40);
        output.WriteInt32(TargetServerID);
      }
      // Presence is tested on the reference, not the content, so an empty but non-null RankData is
      // still written as tag 50 followed by a zero length (2 bytes).
      if (rankData_ != null)
      {
        // 50 is field 6, length-delimited: (6 << 3) | 2.
        output.WriteRawTag(50);
        // WriteMessage writes the nested size as a length varint, then the nested fields, so
        // RankData's CalculateSize must match its WriteTo.
        output.WriteMessage(RankData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize()
    {
      int size = 0;
      if (ServerID != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServerID);
      }
      if (ExternalIP.Length != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExternalIP);
      }
      if (InteriorIP.Length != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InteriorIP);
      }
      if (Port != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
      }
      if (TargetServerID != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetServerID);
      }
      if (rankData_ != null)
      {
        // ComputeMessageSize adds the length varint to the nested message's own size; for example,
        // a nested size of 5 gives 1 + 5 = 6, plus the tag byte makes 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RankData);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ServerID = input.ReadInt32();
            break;
          }
          case 18: {
            ExternalIP = input.ReadString();
            break;
          }
          case 26: {
            InteriorIP = input.ReadString();
            break;
          }
          case 32: {
            Port = input.ReadInt32();
            break;
          }
          case 40: {
            TargetServerID = input.ReadInt32();
            break;
          }
          case 50: {
            // An existing rankData_ is reused rather than replaced, so repeated tag-50 records
            // merge into one object and its lists accumulate entries from each occurrence.
            if (rankData_ == null) {
              rankData_ = new ST_GAME_SERVER_RANK_DATA();
            }
            input.ReadMessage(rankData_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 游戏服务器一些排行榜数据
  /// </summary>
  public sealed class ST_GAME_SERVER_RANK_DATA : pb::IMessage
      {
    /// <summary>
    /// Three independent lists of 64-bit values, one per ranking; the class holds no other state.
    /// </summary>
    private static readonly pb::MessageParser<ST_GAME_SERVER_RANK_DATA> _parser = new pb::MessageParser<ST_GAME_SERVER_RANK_DATA>(() => new ST_GAME_SERVER_RANK_DATA());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_GAME_SERVER_RANK_DATA> Parser { get { return _parser; } }

          public const int ScoreRaceRankListFieldNumber = 1;
    /// <summary>
    /// ForInt64(10) encodes the list as packed: one tag 10 (field 1, length-delimited), one total
    /// length, then every value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_scoreRaceRankList_codec
        = pb::FieldCodec.ForInt64(10);
    /// <summary>
    /// Read-only with no setter: callers add, remove or clear entries on the returned list itself,
    /// and the list is never null.
    /// </summary>
    private readonly pbc::RepeatedField<long> scoreRaceRankList_ = new pbc::RepeatedField<long>();
    /// <summary>
    /// 天梯排行
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<long> ScoreRaceRankList
    {
      // The live list is returned, so changes made through it are what WriteTo later emits.
      get { return scoreRaceRankList_; }
    }

    /// <summary>Field number for the "WinningStreakRankList" field.</summary>
    public const int WinningStreakRankListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2, packed.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_winningStreakRankList_codec
        = pb::FieldCodec.ForInt64(18);
    private readonly pbc::RepeatedField<long> winningStreakRankList_ = new pbc::RepeatedField<long>();
    /// <summary>
    /// 连胜排行
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<long> WinningStreakRankList
    {
      get { return winningStreakRankList_; }
    }

    /// <summary>Field number for the "WinFirstRankList" field.</summary>
    public const int WinFirstRankListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3, packed.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_winFirstRankList_codec
        = pb::FieldCodec.ForInt64(26);
    private readonly pbc::RepeatedField<long> winFirstRankList_ = new pbc::RepeatedField<long>();
    /// <summary>
    /// 夺冠排行
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<long> WinFirstRankList
    {
      get { return winFirstRankList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output)
    {
      // An empty list writes nothing at all, not even its tag; the lists are written in field
      // order 1, 2, 3.
      scoreRaceRankList_.WriteTo(output, _repeated_scoreRaceRankList_codec);
      winningStreakRankList_.WriteTo(output, _repeated_winningStreakRankList_codec);
      winFirstRankList_.WriteTo(output, _repeated_winFirstRankList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize()
    {
      int size = 0;
      // Packed size is tag + length varint + sum of varints; for values {1, 300}, that is 1 + 2 =
      // 3 payload bytes, 1 length byte and 1 tag byte, 5 in total, and 0 for an empty list.
      size += scoreRaceRankList_.CalculateSize(_repeated_scoreRaceRankList_codec);
      size += winningStreakRankList_.CalculateSize(_repeated_winningStreakRankList_codec);
      size += winFirstRankList_.CalculateSize(_repeated_winFirstRankList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      // Entries are appended to whatever the lists already contain, so merging into a reused
      // instance without clearing it duplicates entries.
      while ((tag = input.ReadTag()) != 0)
      {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Both encodings of field 1 are accepted: 10 for packed and 8 for individual varint
          // entries, so senders that do not pack still decode correctly.
          case 10:
          case 8: {
            scoreRaceRankList_.AddEntriesFrom(input, _repeated_scoreRaceRankList_codec);
            break;
          }
          case 18:
          // 18 is packed field 2; 16 is field 2 as a single varint.
          case 16: {
            winningStreakRankList_.AddEntriesFrom(input, _repeated_winningStreakRankList_codec);
            break;
          }
          case 26:
          // 26 is packed field 3; 24 is field 3 as a single varint.
          case 24: {
            winFirstRankList_.AddEntriesFrom(input, _repeated_winFirstRankList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 游戏网关数据结构
  /// </summary>
  public sealed class DB_GAME_GATEWAY_INFO : pb::IMessage
      {
    /// <summary>
    /// Same field numbers, types and tags as DB_LOGIN_GATEWAY_INFO, so bytes written by either
    /// class decode into the other.
    /// </summary>
    private static readonly pb::MessageParser<DB_GAME_GATEWAY_INFO> _parser = new pb::MessageParser<DB_GAME_GATEWAY_INFO>(() => new DB_GAME_GATEWAY_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DB_GAME_GATEWAY_INFO> Parser { get { return _parser; } }

          public const int GatewayIDFieldNumber = 1;
    private int gatewayID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GatewayID
    {
      get { return gatewayID_; }
      set
      {
        gatewayID_ = value;
      }
    }

    /// <summary>Field number for the "ExternalIP" field.</summary>
    public const int ExternalIPFieldNumber = 2;
    private string externalIP_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ExternalIP
    {
      get { return externalIP_; }
      set
      {
        externalIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "InteriorIP" field.</summary>
    public const int InteriorIPFieldNumber = 3;
    private string interiorIP_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string InteriorIP
    {
      get { return interiorIP_; }
      set
      {
        interiorIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Port" field.</summary>
    public const int PortFieldNumber = 4;
    private int port_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Port
    {
      get { return port_; }
      set
      {
        port_ = value;
      }
    }

    /// <summary>Field number for the "TargetServerID" field.</summary>
    public const int TargetServerIDFieldNumber = 5;
    private int targetServerID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TargetServerID
    {
      get { return targetServerID_; }
      set
      {
        targetServerID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (GatewayID != 0)
      {
        output.WriteRawTag(8);
        output.WriteInt32(GatewayID);
      }
      if (ExternalIP.Length != 0)
      {
        output.WriteRawTag(18);
        output.WriteString(ExternalIP);
      }
      if (InteriorIP.Length != 0)
      {
        output.WriteRawTag(26);
        output.WriteString(InteriorIP);
      }
      if (Port != 0)
      {
        output.WriteRawTag(32);
        output.WriteInt32(Port);
      }
      if (TargetServerID != 0)
      {
        output.WriteRawTag(40);
        output.WriteInt32(TargetServerID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize()
    {
      int size = 0;
      if (GatewayID != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GatewayID);
      }
      if (ExternalIP.Length != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExternalIP);
      }
      if (InteriorIP.Length != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InteriorIP);
      }
      if (Port != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
      }
      if (TargetServerID != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetServerID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            GatewayID = input.ReadInt32();
            break;
          }
          case 18: {
            ExternalIP = input.ReadString();
            break;
          }
          case 26: {
            InteriorIP = input.ReadString();
            break;
          }
          case 32: {
            Port = input.ReadInt32();
            break;
          }
          case 40: {
            TargetServerID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 战报记录
  /// </summary>
  public sealed class DB_FIGHT_RECORD_INFO : pb::IMessage
      {
    private static readonly pb::MessageParser<DB_FIGHT_RECORD_INFO> _parser = new pb::MessageParser<DB_FIGHT_RECORD_INFO>(() => new DB_FIGHT_RECORD_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DB_FIGHT_RECORD_INFO> Parser { get { return _parser; } }

          public const int FightLogicIDFieldNumber = 1;
    /// <summary>
    /// A 64-bit id, encoded as an int64 varint; negative values take 10 bytes.
    /// </summary>
    private long fightLogicID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightLogicID
    {
      get { return fightLogicID_; }
      set
      {
        fightLogicID_ = value;
      }
    }

    /// <summary>Field number for the "DetailedData" field.</summary>
    public const int DetailedDataFieldNumber = 2;
    /// <summary>
    /// Null by default, and null means absent; it is created only when it is assigned or decoded.
    /// </summary>
    private ST_FIGHT_RECORD_DETAILED_DATA detailedData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ST_FIGHT_RECORD_DETAILED_DATA DetailedData
    {
      get { return detailedData_; }
      set
      {
        detailedData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output)
    {
      // The 0L comparison keeps the default id out of the output, so an id of 0 does not survive a
      // round trip as "present".
      if (FightLogicID != 0L)
      {
        output.WriteRawTag(8);
        // The tag is still 8 (field 1, varint); only the value is read and written as 64-bit.
        output.WriteInt64(FightLogicID);
      }
      if (detailedData_ != null)
      {
        // 18 is field 2, length-delimited, holding the nested fight-record body.
        output.WriteRawTag(18);
        output.WriteMessage(DetailedData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize()
    {
      int size = 0;
      if (FightLogicID != 0L)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
      }
      if (detailedData_ != null)
      {
        // The length prefix counts the whole nested body, including every fight message and role
        // record in it, so large records are sized here before any byte is written.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DetailedData);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            FightLogicID = input.ReadInt64();
            break;
          }
          case 18: {
            // An existing detailedData_ is reused, so a second tag-18 record appends more list
            // entries to the same object instead of replacing it.
            if (detailedData_ == null) {
              detailedData_ = new ST_FIGHT_RECORD_DETAILED_DATA();
            }
            input.ReadMessage(detailedData_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 战报细节数据
  /// </summary>
  public sealed class ST_FIGHT_RECORD_DETAILED_DATA : pb::IMessage
      {
    private static readonly pb::MessageParser<ST_FIGHT_RECORD_DETAILED_DATA> _parser = new pb::MessageParser<ST_FIGHT_RECORD_DETAILED_DATA>(() => new ST_FIGHT_RECORD_DETAILED_DATA());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_FIGHT_RECORD_DETAILED_DATA> Parser { get { return _parser; } }

          public const int FightMessageListFieldNumber = 1;
    /// <summary>
    /// Message lists cannot be packed: ForMessage(10, ...) writes each element as its own tag 10
    /// with its own length prefix, and the element's parser decodes it.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_FIGHT_MESSAGE_ITEM> _repeated_fightMessageList_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.ST_FIGHT_MESSAGE_ITEM.Parser);
    /// <summary>
    /// The list is owned by this instance and exposed without a setter; adding an element stores
    /// its reference, and writing only reads it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM> fightMessageList_ = new pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM> FightMessageList
    {
      get { return fightMessageList_; }
    }

    /// <summary>Field number for the "RoleRecordList" field.</summary>
    public const int RoleRecordListFieldNumber = 2;
    /// <summary>
    /// Each role record is written as a separate tag 18 (field 2, length-delimited).
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_ROLE_DETAILED_RECORD_ITEM> _repeated_roleRecordList_codec
        = pb::FieldCodec.ForMessage(18, global::Protocol.ST_ROLE_DETAILED_RECORD_ITEM.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_ROLE_DETAILED_RECORD_ITEM> roleRecordList_ = new pbc::RepeatedField<global::Protocol.ST_ROLE_DETAILED_RECORD_ITEM>();
    /// <summary>
    /// 战斗下所有战斗角色列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_ROLE_DETAILED_RECORD_ITEM> RoleRecordList
    {
      get { return roleRecordList_; }
    }

    /// <summary>Field number for the "BattleId" field.</summary>
    public const int BattleIdFieldNumber = 3;
    private int battleId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BattleId
    {
      get { return battleId_; }
      set
      {
        battleId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output)
    {
      // Order on the wire: every fight message, then every role record, then BattleId, matching
      // ascending field numbers.
      fightMessageList_.WriteTo(output, _repeated_fightMessageList_codec);
      roleRecordList_.WriteTo(output, _repeated_roleRecordList_codec);
      if (BattleId != 0)
      {
        // 24 is field 3, varint: (3 << 3) | 0; a BattleId of 0 is omitted.
        output.WriteRawTag(24);
        output.WriteInt32(BattleId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize()
    {
      int size = 0;
      // Each element costs 1 tag byte plus its length varint plus its own CalculateSize; for
      // example, two elements of 10 bytes each give 2 × (1 + 1 + 10) = 24.
      size += fightMessageList_.CalculateSize(_repeated_fightMessageList_codec);
      size += roleRecordList_.CalculateSize(_repeated_roleRecordList_codec);
      if (BattleId != 0)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Each tag-10 occurrence adds elements to the end of the list, so the decoded list order
          // follows the order in the input.
          case 10: {
            fightMessageList_.AddEntriesFrom(input, _repeated_fightMessageList_codec);
            break;
          }
          case 18: {
            roleRecordList_.AddEntriesFrom(input, _repeated_roleRecordList_codec);
            break;
          }
          case 24: {
            BattleId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 游戏服记录每个消息类型
  /// </summary>
  public sealed class ST_FIGHT_MESSAGE_ITEM : pb::IMessage
      {
    private static readonly pb::MessageParser<ST_FIGHT_MESSAGE_ITEM> _parser = new pb::MessageParser<ST_FIGHT_MESSAGE_ITEM>(() => new ST_FIGHT_MESSAGE_ITEM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_FIGHT_MESSAGE_ITEM> Parser { get { return _parser; } }

          public const int MessageTypeFieldNumber = 1;
    /// <summary>
    /// FmyNone is the default, treated as "no type" and omitted from the output, the same way zero
    /// is omitted for int fields.
    /// </summary>
    private global::Protocol.FIGHT_MESSAGE_TYPE messageType_ = global::Protocol.FIGHT_MESSAGE_TYPE.FmyNone;
    /// <summary>
    /// 消息类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.FIGHT_MESSAGE_TYPE MessageType
    {
      get { return messageType_; }
      set
      {
        messageType_ = value;
      }
    }

    /// <summary>Field number for the "FightMessage" field.</summary>
    public const int FightMessageFieldNumber = 2;
    /// <summary>
    /// Starts as the shared empty ByteString rather than null, so Length can be tested without a
    /// null check.
    /// </summary>
    private pb::ByteString fightMessage_ = pb::ByteString.Empty;
    /// <summary>
    /// 具体的战斗数据包
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString FightMessage
    {
      get { return fightMessage_; }
      set
      {
        // Null is rejected with ArgumentNullException; assign ByteString.Empty to clear.
        fightMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (MessageType != global::Protocol.FIGHT_MESSAGE_TYPE.FmyNone)
      {
        output.WriteRawTag(8);
        // The enum is written as its integer value in a varint under tag 8 (field 1).
        output.WriteEnum((int) MessageType);
      }
      if (FightMessage.Length != 0)
      {
        output.WriteRawTag(18);
        // The bytes are written as-is with a length prefix; this class never decodes them, so
        // their layout is whatever the producer placed in them, presumably as indicated by
        // MessageType.
        output.WriteBytes(FightMessage);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize()
    {
      int size = 0;
      if (MessageType != global::Protocol.FIGHT_MESSAGE_TYPE.FmyNone)
      {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MessageType);
      }
      if (FightMessage.Length != 0)
      {
        // A 100-byte payload costs 1 length byte + 100 data bytes + 1 tag byte = 102.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(FightMessage);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Assigns the backing field directly with a cast, so an integer that matches no named
            // FIGHT_MESSAGE_TYPE value is kept unchanged rather than rejected, and WriteTo writes
            // it back out the same way.
            messageType_ = (global::Protocol.FIGHT_MESSAGE_TYPE) input.ReadEnum();
            break;
          }
          case 18: {
            // ReadBytes returns the length-delimited payload as a ByteString, which passes the
            // setter's not-null check; as with the other fields, a repeated tag 18 keeps only the
            // last payload.
            FightMessage = input.ReadBytes();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
