/*
 * Carries a role snapshot made of scalar values, two nested messages and eight repeated lists, and
 * serializes it in the protobuf binary format. Each repeated list is a readonly RepeatedField
 * paired with a static FieldCodec, and the codec's tag fixes how its elements are framed. WriteTo,
 * CalculateSize and MergeFrom all route list work through those same codecs. WriteTo and
 * CalculateSize walk the fields in field-number order and must stay in step, since a size that
 * disagrees with the bytes written corrupts any length prefix built from it. MergeFrom overwrites
 * scalars, merges into existing nested messages and appends to lists.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class ST_ROLE_DETAILED_DATA : pb::IMessage {
  /// <summary>
  /// Each list field is created once and never replaced, so callers add or clear items through the
  /// getter, and MergeFrom appends to whatever is already present. The paired codec's 58 is field 7
  /// with wire type 2, so every element is written as its own tag, length and ST_GUIDE_ITEM body,
  /// and is decoded through ST_GUIDE_ITEM.Parser.
  /// </summary>
  private readonly pbc::RepeatedField<global::Protocol.ST_GUIDE_ITEM> guideList_ = new pbc::RepeatedField<global::Protocol.ST_GUIDE_ITEM>();
  private static readonly pb::FieldCodec<global::Protocol.ST_GUIDE_ITEM> _repeated_guideList_codec
      = pb::FieldCodec.ForMessage(58, global::Protocol.ST_GUIDE_ITEM.Parser);
  private readonly pbc::RepeatedField<global::Protocol.ST_ROLE_SKILL_ITEM> skillItemList_ = new pbc::RepeatedField<global::Protocol.ST_ROLE_SKILL_ITEM>();
  private static readonly pb::FieldCodec<global::Protocol.ST_ROLE_SKILL_ITEM> _repeated_skillItemList_codec
      = pb::FieldCodec.ForMessage(66, global::Protocol.ST_ROLE_SKILL_ITEM.Parser);
  private readonly pbc::RepeatedField<global::Protocol.ST_ROLE_ASSET_ITEM> assetItemList_ = new pbc::RepeatedField<global::Protocol.ST_ROLE_ASSET_ITEM>();
  private static readonly pb::FieldCodec<global::Protocol.ST_ROLE_ASSET_ITEM> _repeated_assetItemList_codec
      = pb::FieldCodec.ForMessage(74, global::Protocol.ST_ROLE_ASSET_ITEM.Parser);
  /// <summary>
  /// 98 is field 12 (12 &lt;&lt; 3 = 96) plus wire type 2. The other message-list tags follow the
  /// same rule, for example 122 for field 15.
  /// </summary>
  private readonly pbc::RepeatedField<global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM> scoreRaceRecordItemList_ = new pbc::RepeatedField<global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM>();
  private static readonly pb::FieldCodec<global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM> _repeated_scoreRaceRecordItemList_codec
      = pb::FieldCodec.ForMessage(98, global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM.Parser);
  private readonly pbc::RepeatedField<global::Protocol.ST_ROLE_ACHIEVEMENT_ITEM> roleAchievementItemList_ = new pbc::RepeatedField<global::Protocol.ST_ROLE_ACHIEVEMENT_ITEM>();
  private static readonly pb::FieldCodec<global::Protocol.ST_ROLE_ACHIEVEMENT_ITEM> _repeated_roleAchievementItemList_codec
      = pb::FieldCodec.ForMessage(106, global::Protocol.ST_ROLE_ACHIEVEMENT_ITEM.Parser);
  private readonly pbc::RepeatedField<global::Protocol.ST_LOTTERY_SKILL_ITEM> lotterySkillItemList_ = new pbc::RepeatedField<global::Protocol.ST_LOTTERY_SKILL_ITEM>();
  private static readonly pb::FieldCodec<global::Protocol.ST_LOTTERY_SKILL_ITEM> _repeated_lotterySkillItemList_codec
      = pb::FieldCodec.ForMessage(122, global::Protocol.ST_LOTTERY_SKILL_ITEM.Parser);
  /// <summary>
  /// For the int lists the codec tag carries wire type 2, so all values are packed into one
  /// length-delimited block. For example, values 1, 2, 3 become tag 138 (two bytes on the wire),
  /// length 3, then the bytes 1, 2, 3.
  /// </summary>
  private readonly pbc::RepeatedField<int> showAchieveList_ = new pbc::RepeatedField<int>();
  private static readonly pb::FieldCodec<int> _repeated_showAchieveList_codec
      = pb::FieldCodec.ForInt32(138);
  private readonly pbc::RepeatedField<int> loginDateList_ = new pbc::RepeatedField<int>();
  private static readonly pb::FieldCodec<int> _repeated_loginDateList_codec
      = pb::FieldCodec.ForInt32(146);

  /// <summary>
  /// The factory hands the parser a fresh, empty instance for each parse, so no list or nested
  /// message carries over between messages.
  /// </summary>
  private static readonly pb::MessageParser<ST_ROLE_DETAILED_DATA> _parser = new pb::MessageParser<ST_ROLE_DETAILED_DATA>(() => new ST_ROLE_DETAILED_DATA());
  [global::System.Diagnostics.DebuggerNonUserCode]
  public static pb::MessageParser<ST_ROLE_DETAILED_DATA> Parser { get { return _parser; } }

  public ST_ROLE_DETAILED_DATA() {
  }

  public const int CharacterIDFieldNumber = 1;
  private int characterID_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int CharacterID {
    get { return characterID_; }
    set {
      characterID_ = value;
    }
  }

  public const int LevelFieldNumber = 2;
  private int level_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int Level {
    get { return level_; }
    set {
      level_ = value;
    }
  }

  public const int ExpFieldNumber = 3;
  private int exp_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int Exp {
    get { return exp_; }
    set {
      exp_ = value;
    }
  }

  public const int CharacterHeadIconIDFieldNumber = 4;
  private int characterHeadIconID_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int CharacterHeadIconID {
    get { return characterHeadIconID_; }
    set {
      characterHeadIconID_ = value;
    }
  }

  public const int CharacterFrameIDFieldNumber = 5;
  private int characterFrameID_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int CharacterFrameID {
    get { return characterFrameID_; }
    set {
      characterFrameID_ = value;
    }
  }

  public const int UserSettingFieldNumber = 6;
  /// <summary>
  /// Null means the nested settings are absent: WriteTo skips it, and MergeFrom creates an instance
  /// only when tag 50 arrives.
  /// </summary>
  private global::Protocol.ST_USER_SETTING userSetting_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public global::Protocol.ST_USER_SETTING UserSetting {
    get { return userSetting_; }
    set {
      userSetting_ = value;
    }
  }

  public const int GuideListFieldNumber = 7;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::RepeatedField<global::Protocol.ST_GUIDE_ITEM> GuideList {
    get { return guideList_; }
  }

  public const int SkillItemListFieldNumber = 8;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::RepeatedField<global::Protocol.ST_ROLE_SKILL_ITEM> SkillItemList {
    get { return skillItemList_; }
  }

  public const int AssetItemListFieldNumber = 9;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::RepeatedField<global::Protocol.ST_ROLE_ASSET_ITEM> AssetItemList {
    get { return assetItemList_; }
  }

  public const int ScoreRaceRankScoreFieldNumber = 10;
  private int scoreRaceRankScore_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int ScoreRaceRankScore {
    get { return scoreRaceRankScore_; }
    set {
      scoreRaceRankScore_ = value;
    }
  }

  public const int ScoreRaceEloScroeFieldNumber = 11;
  private int scoreRaceEloScroe_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int ScoreRaceEloScroe {
    get { return scoreRaceEloScroe_; }
    set {
      scoreRaceEloScroe_ = value;
    }
  }

  public const int ScoreRaceRecordItemListFieldNumber = 12;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::RepeatedField<global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM> ScoreRaceRecordItemList {
    get { return scoreRaceRecordItemList_; }
  }

  public const int RoleAchievementItemListFieldNumber = 13;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::RepeatedField<global::Protocol.ST_ROLE_ACHIEVEMENT_ITEM> RoleAchievementItemList {
    get { return roleAchievementItemList_; }
  }

  public const int SkillLogicIDGeneraterFieldNumber = 14;
  /// <summary>
  /// 64-bit value written with WriteInt64 under tag 112 (field 14, varint). Negative values take
  /// ten bytes on the wire.
  /// </summary>
  private long skillLogicIDGenerater_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public long SkillLogicIDGenerater {
    get { return skillLogicIDGenerater_; }
    set {
      skillLogicIDGenerater_ = value;
    }
  }

  public const int LotterySkillItemListFieldNumber = 15;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::RepeatedField<global::Protocol.ST_LOTTERY_SKILL_ITEM> LotterySkillItemList {
    get { return lotterySkillItemList_; }
  }

  public const int CareerInfoFieldNumber = 16;
  private global::Protocol.ST_CAREER_INFO careerInfo_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public global::Protocol.ST_CAREER_INFO CareerInfo {
    get { return careerInfo_; }
    set {
      careerInfo_ = value;
    }
  }

  public const int ShowAchieveListFieldNumber = 17;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::RepeatedField<int> ShowAchieveList {
    get { return showAchieveList_; }
  }

  public const int LoginDateListFieldNumber = 18;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::RepeatedField<int> LoginDateList {
    get { return loginDateList_; }
  }

  public const int AccumulateLoginTimeFieldNumber = 19;
  private int accumulateLoginTime_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int AccumulateLoginTime {
    get { return accumulateLoginTime_; }
    set {
      accumulateLoginTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void WriteTo(pb::CodedOutputStream output) {
    if (CharacterID != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(CharacterID);
    }
    if (Level != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Level);
    }
    if (Exp != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Exp);
    }
    if (CharacterHeadIconID != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(CharacterHeadIconID);
    }
    if (CharacterFrameID != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(CharacterFrameID);
    }
    if (userSetting_ != null) {
      output.WriteRawTag(50);
      // A present but all-default settings object still writes tag 50 and a zero length, two bytes
      // in total. That is how a reader tells an empty object from an absent one.
      output.WriteMessage(UserSetting);
    }
    // Repeated message lists go out one element at a time in list order, each as tag, length
    // prefix and body.
    guideList_.WriteTo(output, _repeated_guideList_codec);
    skillItemList_.WriteTo(output, _repeated_skillItemList_codec);
    assetItemList_.WriteTo(output, _repeated_assetItemList_codec);
    if (ScoreRaceRankScore != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(ScoreRaceRankScore);
    }
    if (ScoreRaceEloScroe != 0) {
      output.WriteRawTag(88);
      output.WriteInt32(ScoreRaceEloScroe);
    }
    scoreRaceRecordItemList_.WriteTo(output, _repeated_scoreRaceRecordItemList_codec);
    roleAchievementItemList_.WriteTo(output, _repeated_roleAchievementItemList_codec);
    if (SkillLogicIDGenerater != 0L) {
      output.WriteRawTag(112);
      output.WriteInt64(SkillLogicIDGenerater);
    }
    lotterySkillItemList_.WriteTo(output, _repeated_lotterySkillItemList_codec);
    if (careerInfo_ != null) {
      // Field 16 and above need two tag bytes: 16 << 3 | 2 = 130, which as a varint is 0x82 0x01,
      // written here as the bytes 130, 1.
      output.WriteRawTag(130, 1);
      output.WriteMessage(CareerInfo);
    }
    showAchieveList_.WriteTo(output, _repeated_showAchieveList_codec);
    loginDateList_.WriteTo(output, _repeated_loginDateList_codec);
    if (AccumulateLoginTime != 0) {
      // Field 19 as a varint tag: 19 << 3 = 152, which needs two varint bytes, 152 then 1.
      output.WriteRawTag(152, 1);
      output.WriteInt32(AccumulateLoginTime);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public int CalculateSize() {
    int size = 0;
    if (CharacterID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterID);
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
    if (userSetting_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UserSetting);
    }
    size += guideList_.CalculateSize(_repeated_guideList_codec);
    size += skillItemList_.CalculateSize(_repeated_skillItemList_codec);
    size += assetItemList_.CalculateSize(_repeated_assetItemList_codec);
    if (ScoreRaceRankScore != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoreRaceRankScore);
    }
    if (ScoreRaceEloScroe != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoreRaceEloScroe);
    }
    size += scoreRaceRecordItemList_.CalculateSize(_repeated_scoreRaceRecordItemList_codec);
    size += roleAchievementItemList_.CalculateSize(_repeated_roleAchievementItemList_codec);
    if (SkillLogicIDGenerater != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SkillLogicIDGenerater);
    }
    size += lotterySkillItemList_.CalculateSize(_repeated_lotterySkillItemList_codec);
    if (careerInfo_ != null) {
      // Two, not one, because the tag for field 16 takes two varint bytes; the same holds for
      // field 19 below.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(CareerInfo);
    }
    size += showAchieveList_.CalculateSize(_repeated_showAchieveList_codec);
    size += loginDateList_.CalculateSize(_repeated_loginDateList_codec);
    if (AccumulateLoginTime != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(AccumulateLoginTime);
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
          CharacterID = input.ReadInt32();
          break;
        }
        case 16: {
          Level = input.ReadInt32();
          break;
        }
        case 24: {
          Exp = input.ReadInt32();
          break;
        }
        case 32: {
          CharacterHeadIconID = input.ReadInt32();
          break;
        }
        case 40: {
          CharacterFrameID = input.ReadInt32();
          break;
        }
        case 50: {
          // Reuses an existing settings object, so a second tag 50 merges its fields into the
          // first object instead of replacing it.
          if (userSetting_ == null) {
            userSetting_ = new global::Protocol.ST_USER_SETTING();
          }
          input.ReadMessage(userSetting_);
          break;
        }
        case 58: {
          // Each tag 58 frames one guide item; the codec parses it with ST_GUIDE_ITEM.Parser and
          // appends it to the list.
          guideList_.AddEntriesFrom(input, _repeated_guideList_codec);
          break;
        }
        case 66: {
          skillItemList_.AddEntriesFrom(input, _repeated_skillItemList_codec);
          break;
        }
        case 74: {
          assetItemList_.AddEntriesFrom(input, _repeated_assetItemList_codec);
          break;
        }
        case 80: {
          ScoreRaceRankScore = input.ReadInt32();
          break;
        }
        case 88: {
          ScoreRaceEloScroe = input.ReadInt32();
          break;
        }
        case 98: {
          scoreRaceRecordItemList_.AddEntriesFrom(input, _repeated_scoreRaceRecordItemList_codec);
          break;
        }
        case 106: {
          roleAchievementItemList_.AddEntriesFrom(input, _repeated_roleAchievementItemList_codec);
          break;
        }
        case 112: {
          SkillLogicIDGenerater = input.ReadInt64();
          break;
        }
        case 122: {
          lotterySkillItemList_.AddEntriesFrom(input, _repeated_lotterySkillItemList_codec);
          break;
        }
        case 130: {
          // Tag 130 arrives as the decoded two-byte varint 0x82 0x01, so it matches here as a
          // single value. The nested career info is merged the same way as the settings above.
          if (careerInfo_ == null) {
            careerInfo_ = new global::Protocol.ST_CAREER_INFO();
          }
          input.ReadMessage(careerInfo_);
          break;
        }
        // Both encodings of field 17 are accepted: 138 is the packed form (wire type 2) that
        // WriteTo produces, and 136 is the unpacked form (wire type 0) with one tag per value.
        // AddEntriesFrom inspects the tag to tell them apart.
        case 138:
        case 136: {
          showAchieveList_.AddEntriesFrom(input, _repeated_showAchieveList_codec);
          break;
        }
        // Same dual acceptance for field 18: 146 is packed, 144 is one value per tag.
        case 146:
        case 144: {
          loginDateList_.AddEntriesFrom(input, _repeated_loginDateList_codec);
          break;
        }
        case 152: {
          AccumulateLoginTime = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion
}
