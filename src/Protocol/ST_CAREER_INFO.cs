/*
 * Serializes three int32 counters as protobuf fields 1, 2 and 3. A counter of 0 is left out when
 * writing and reads back as 0, so a zero count and a missing one cannot be told apart. WriteTo and
 * CalculateSize test the same conditions, so their sizes agree. Fields arrive through MergeFrom in
 * any order, and unknown tags are skipped.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	/// <summary>
	/// Career totals of a role, field 16 of ST_ROLE_DETAILED_DATA.
	/// </summary>
	public sealed class ST_CAREER_INFO : IMessage
	{
		private static readonly MessageParser<ST_CAREER_INFO> _parser = new MessageParser<ST_CAREER_INFO>(() => new ST_CAREER_INFO());
		[DebuggerNonUserCode]
		public static MessageParser<ST_CAREER_INFO> Parser
		{
			get
			{
				return ST_CAREER_INFO._parser;
			}
		}
		public const int ScoreRaceWinFirstCountFieldNumber = 1;
		private int scoreRaceWinFirstCount_;
		[DebuggerNonUserCode]
		public int ScoreRaceWinFirstCount
		{
			get
			{
				return this.scoreRaceWinFirstCount_;
			}
			set
			{
				this.scoreRaceWinFirstCount_ = value;
			}
		}
		public const int ScoreRaceMaxRankScoreFieldNumber = 2;
		private int scoreRaceMaxRankScore_;
		[DebuggerNonUserCode]
		public int ScoreRaceMaxRankScore
		{
			get
			{
				return this.scoreRaceMaxRankScore_;
			}
			set
			{
				this.scoreRaceMaxRankScore_ = value;
			}
		}
		public const int ScoreRaceWinStreakMaxCountFieldNumber = 3;
		private int scoreRaceWinStreakMaxCount_;
		[DebuggerNonUserCode]
		public int ScoreRaceWinStreakMaxCount
		{
			get
			{
				return this.scoreRaceWinStreakMaxCount_;
			}
			set
			{
				this.scoreRaceWinStreakMaxCount_ = value;
			}
		}
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			if (this.ScoreRaceWinFirstCount != 0)
			{
				// Tags 8, 16 and 24 are fields 1, 2 and 3, each with wire type 0 (varint).
				output.WriteRawTag(8);
				output.WriteInt32(this.ScoreRaceWinFirstCount);
			}
			if (this.ScoreRaceMaxRankScore != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.ScoreRaceMaxRankScore);
			}
			if (this.ScoreRaceWinStreakMaxCount != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(this.ScoreRaceWinStreakMaxCount);
			}
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			if (this.ScoreRaceWinFirstCount != 0)
			{
				// For example, a count of 1 takes 1 + 1 = 2 bytes. Any negative value takes 1 + 10
				// bytes.
				num += 1 + CodedOutputStream.ComputeInt32Size(this.ScoreRaceWinFirstCount);
			}
			if (this.ScoreRaceMaxRankScore != 0)
			{
				// For example, a score of 1500 needs 11 bits, which makes 2 varint bytes and 3
				// bytes in total.
				num += 1 + CodedOutputStream.ComputeInt32Size(this.ScoreRaceMaxRankScore);
			}
			if (this.ScoreRaceWinStreakMaxCount != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.ScoreRaceWinStreakMaxCount);
			}
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				// Each known tag overwrites its counter. A repeated field keeps the last value
				// read.
				switch (num)
				{
					default:
						input.SkipLastField();
						break;
					case 8u:
						this.ScoreRaceWinFirstCount = input.ReadInt32();
						break;
					case 16u:
						this.ScoreRaceMaxRankScore = input.ReadInt32();
						break;
					case 24u:
						this.ScoreRaceWinStreakMaxCount = input.ReadInt32();
						break;
				}
			}
		}
	}
	#endregion
}
