/*
 * Holds three bool flags and two int values and converts them to and from the protobuf binary
 * format. ST_ROLE_DETAILED_DATA embeds one as its field 6, writing it through WriteTo behind a
 * length prefix computed with CalculateSize, so the two methods must count exactly the same bytes.
 * MergeFrom reads tags until the input or the enclosing length limit ends and overwrites each
 * field it sees.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class ST_USER_SETTING : pb::IMessage {
  private static readonly pb::MessageParser<ST_USER_SETTING> _parser = new pb::MessageParser<ST_USER_SETTING>(() => new ST_USER_SETTING());
  [global::System.Diagnostics.DebuggerNonUserCode]
  public static pb::MessageParser<ST_USER_SETTING> Parser { get { return _parser; } }

  public ST_USER_SETTING() {
  }

  public const int IsAutoLineUpFieldNumber = 1;
  private bool isAutoLineUp_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public bool IsAutoLineUp {
    get { return isAutoLineUp_; }
    set {
      isAutoLineUp_ = value;
    }
  }

  public const int IsAutoOpenReportFieldNumber = 2;
  private bool isAutoOpenReport_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public bool IsAutoOpenReport {
    get { return isAutoOpenReport_; }
    set {
      isAutoOpenReport_ = value;
    }
  }

  public const int AutoResolveLotterySkillFieldNumber = 3;
  private int autoResolveLotterySkill_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int AutoResolveLotterySkill {
    get { return autoResolveLotterySkill_; }
    set {
      autoResolveLotterySkill_ = value;
    }
  }

  public const int IsAutoResolveFieldNumber = 4;
  private bool isAutoResolve_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public bool IsAutoResolve {
    get { return isAutoResolve_; }
    set {
      isAutoResolve_ = value;
    }
  }

  public const int AutoResolveTypeFieldNumber = 5;
  private int autoResolveType_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int AutoResolveType {
    get { return autoResolveType_; }
    set {
      autoResolveType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void WriteTo(pb::CodedOutputStream output) {
    // Only true flags and nonzero ints are written, so an all-default settings object serializes
    // to zero bytes. Tags 8 through 40 are field numbers 1 to 5 shifted left three bits with
    // varint wire type 0.
    if (IsAutoLineUp != false) {
      output.WriteRawTag(8);
      output.WriteBool(IsAutoLineUp);
    }
    if (IsAutoOpenReport != false) {
      output.WriteRawTag(16);
      output.WriteBool(IsAutoOpenReport);
    }
    if (AutoResolveLotterySkill != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(AutoResolveLotterySkill);
    }
    if (IsAutoResolve != false) {
      output.WriteRawTag(32);
      output.WriteBool(IsAutoResolve);
    }
    if (AutoResolveType != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(AutoResolveType);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public int CalculateSize() {
    int size = 0;
    if (IsAutoLineUp != false) {
      // Tag byte plus the single varint byte for true; false is never written.
      size += 1 + 1;
    }
    if (IsAutoOpenReport != false) {
      size += 1 + 1;
    }
    if (AutoResolveLotterySkill != 0) {
      // Ints cost one tag byte plus their varint length: 5 adds 2 bytes, 200 adds 3, and a
      // negative value adds 11 because it is sign-extended to ten bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AutoResolveLotterySkill);
    }
    if (IsAutoResolve != false) {
      size += 1 + 1;
    }
    if (AutoResolveType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AutoResolveType);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags, or a known field number arriving with another wire type, are skipped.
          // Input with extra fields therefore still parses, leaving these five fields at their
          // read or default values.
          input.SkipLastField();
          break;
        case 8: {
          IsAutoLineUp = input.ReadBool();
          break;
        }
        case 16: {
          IsAutoOpenReport = input.ReadBool();
          break;
        }
        case 24: {
          AutoResolveLotterySkill = input.ReadInt32();
          break;
        }
        case 32: {
          IsAutoResolve = input.ReadBool();
          break;
        }
        case 40: {
          AutoResolveType = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion
}
