/*
 * Holds the battle ID as a one-field Protobuf message. WriteTo writes it, and CalculateSize must
 * return exactly the number of bytes WriteTo writes. MergeFrom reads the value back into
 * battleID_, and Parser decodes via a new empty instance.
 */
namespace Protocol {

  /// <summary>
  /// 匹配战斗返回
  /// </summary>
  public sealed class MG_CG_RLT_MATCHING_FIGHT : Google.Protobuf.IMessage {
    /// <summary>战斗ID</summary>
    public const int BattleIDFieldNumber = 1;
    private int battleID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<MG_CG_RLT_MATCHING_FIGHT> Parser { get { return _parser; } }

    /// <summary>战斗ID</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BattleID {
      get { return battleID_; }
      set {
        battleID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Zero is the default and is omitted. Tag 8 encodes field number 1 as a varint.
      if (BattleID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(BattleID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (BattleID != 0) {
        // A negative ID costs 10 varint bytes, so the size becomes 11.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BattleID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Only field 1 encoded as a varint matches here, and a later occurrence replaces an
          // earlier one.
          case 8: {
            BattleID = input.ReadInt32();
            break;
          }
        }
      }
    }

    public MG_CG_RLT_MATCHING_FIGHT() {
    }

    private static readonly Google.Protobuf.MessageParser<MG_CG_RLT_MATCHING_FIGHT> _parser = new Google.Protobuf.MessageParser<MG_CG_RLT_MATCHING_FIGHT>(() => new MG_CG_RLT_MATCHING_FIGHT());
  }

}
