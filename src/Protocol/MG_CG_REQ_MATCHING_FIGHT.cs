/*
 * Carries a single 32-bit battle ID as a Protobuf message. WriteTo and CalculateSize must agree on
 * the bytes emitted, and MergeFrom reads those bytes back into the same battleID_ field. The
 * static Parser decodes into fresh instances.
 */
namespace Protocol {

  /// <summary>
  /// 匹配战斗请求
  /// </summary>
  public sealed class MG_CG_REQ_MATCHING_FIGHT : Google.Protobuf.IMessage {
    /// <summary>战斗ID</summary>
    public const int BattleIDFieldNumber = 1;
    private int battleID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<MG_CG_REQ_MATCHING_FIGHT> Parser { get { return _parser; } }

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
      // A zero ID is left out entirely, so a message with no field 1 reads back as 0. Raw tag 8 is
      // field 1 with the varint wire type 0.
      if (BattleID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(BattleID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (BattleID != 0) {
        // The size is one tag byte plus the varint length. For example, an ID of 300 gives 1 + 2 =
        // 3.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BattleID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Unknown tags are skipped, and
      // a repeated tag 8 overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            BattleID = input.ReadInt32();
            break;
          }
        }
      }
    }

    public MG_CG_REQ_MATCHING_FIGHT() {
    }

    private static readonly Google.Protobuf.MessageParser<MG_CG_REQ_MATCHING_FIGHT> _parser = new Google.Protobuf.MessageParser<MG_CG_REQ_MATCHING_FIGHT>(() => new MG_CG_REQ_MATCHING_FIGHT());
  }

}
