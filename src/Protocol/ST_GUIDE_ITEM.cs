/*
 * Holds one guide entry, an enum type plus a completion flag, and converts it to and from the
 * protobuf binary wire format. WriteTo emits only fields that differ from their defaults.
 * CalculateSize predicts the same byte count, so a caller can size buffers or length prefixes.
 * MergeFrom reads tags until the input ends and overwrites each field it meets. The static Parser
 * is what ST_ROLE_DETAILED_DATA's guide-list codec uses to build each nested item.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class ST_GUIDE_ITEM : pb::IMessage {
  private static readonly pb::MessageParser<ST_GUIDE_ITEM> _parser = new pb::MessageParser<ST_GUIDE_ITEM>(() => new ST_GUIDE_ITEM());
  [global::System.Diagnostics.DebuggerNonUserCode]
  public static pb::MessageParser<ST_GUIDE_ITEM> Parser { get { return _parser; } }

  public ST_GUIDE_ITEM() {
  }

  public const int GuideTypeFieldNumber = 1;
  private global::Protocol.USER_GUIDE_TYPE guideType_ = global::Protocol.USER_GUIDE_TYPE.UgtNone;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public global::Protocol.USER_GUIDE_TYPE GuideType {
    get { return guideType_; }
    set {
      guideType_ = value;
    }
  }

  public const int IsCompleteFieldNumber = 2;
  private bool isComplete_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public bool IsComplete {
    get { return isComplete_; }
    set {
      isComplete_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void WriteTo(pb::CodedOutputStream output) {
    if (GuideType != global::Protocol.USER_GUIDE_TYPE.UgtNone) {
      // Tag 8 is field 1 shifted left three bits with wire type 0 (varint). UgtNone is the
      // default, so it is never written, and a reader leaves the field at UgtNone.
      output.WriteRawTag(8);
      output.WriteEnum((int) GuideType);
    }
    if (IsComplete != false) {
      output.WriteRawTag(16);
      output.WriteBool(IsComplete);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public int CalculateSize() {
    int size = 0;
    if (GuideType != global::Protocol.USER_GUIDE_TYPE.UgtNone) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) GuideType);
    }
    if (IsComplete != false) {
      // One tag byte plus the single varint byte for true.
      size += 1 + 1;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          GuideType = (global::Protocol.USER_GUIDE_TYPE) input.ReadEnum();
          break;
        }
        case 16: {
          IsComplete = input.ReadBool();
          break;
        }
      }
    }
  }

}

#endregion
}
