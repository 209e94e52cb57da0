/*
 * Moves a list of int32 values in field 1 between a RepeatedField and the Protobuf wire format.
 * WriteTo and CalculateSize share one packed codec, so the reported size matches the bytes
 * written. MergeFrom appends every entry it reads.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	public sealed class MG_CG_REQ_ACCEPT_ACHIEVEREWARD : IMessage
	{
		private static readonly MessageParser<MG_CG_REQ_ACCEPT_ACHIEVEREWARD> _parser = new MessageParser<MG_CG_REQ_ACCEPT_ACHIEVEREWARD>(() => new MG_CG_REQ_ACCEPT_ACHIEVEREWARD());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CG_REQ_ACCEPT_ACHIEVEREWARD> Parser
		{
			get
			{
				return MG_CG_REQ_ACCEPT_ACHIEVEREWARD._parser;
			}
		}
		public const int AchieveListFieldNumber = 1;
		/// <summary>
		/// Tag 10 selects packed form. For example, [1, 300] is written as tag 10, length 3, then
		/// 0x01 and 0xAC 0x02.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_achieveList_codec = FieldCodec.ForInt32(10u);
		private readonly RepeatedField<int> achieveList_ = new RepeatedField<int>();
		[DebuggerNonUserCode]
		public RepeatedField<int> AchieveList
		{
			get
			{
				return this.achieveList_;
			}
		}
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			this.achieveList_.WriteTo(output, MG_CG_REQ_ACCEPT_ACHIEVEREWARD._repeated_achieveList_codec);
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			num += this.achieveList_.CalculateSize(MG_CG_REQ_ACCEPT_ACHIEVEREWARD._repeated_achieveList_codec);
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				// Tag 8 carries one unpacked value and tag 10 a packed run. AddEntriesFrom takes
				// both and appends, so entries already in the list are kept.
				if (num != 8u && num != 10u)
				{
					input.SkipLastField();
				}
				else
				{
					this.achieveList_.AddEntriesFrom(input, MG_CG_REQ_ACCEPT_ACHIEVEREWARD._repeated_achieveList_codec);
				}
			}
		}
	}
	#endregion
}
