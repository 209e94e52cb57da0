/*
 * Transfers a list of int32 values in field 1, using one static packed codec for writing and
 * sizing. Decoding appends the values to the existing RepeatedField.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	public sealed class MG_CG_RLT_ACCEPT_ACHIEVEREWARD : IMessage
	{
		private static readonly MessageParser<MG_CG_RLT_ACCEPT_ACHIEVEREWARD> _parser = new MessageParser<MG_CG_RLT_ACCEPT_ACHIEVEREWARD>(() => new MG_CG_RLT_ACCEPT_ACHIEVEREWARD());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CG_RLT_ACCEPT_ACHIEVEREWARD> Parser
		{
			get
			{
				return MG_CG_RLT_ACCEPT_ACHIEVEREWARD._parser;
			}
		}
		public const int AchieveListFieldNumber = 1;
		/// <summary>
		/// The codec is built with tag 10, so WriteTo emits one length-prefixed run. An empty list
		/// writes nothing and sizes to 0.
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
			this.achieveList_.WriteTo(output, MG_CG_RLT_ACCEPT_ACHIEVEREWARD._repeated_achieveList_codec);
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			num += this.achieveList_.CalculateSize(MG_CG_RLT_ACCEPT_ACHIEVEREWARD._repeated_achieveList_codec);
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				// Both wire forms of field 1 are accepted: tag 8 for a lone varint and tag 10 for
				// a packed run. Each value is added after any entries already present.
				if (num != 8u && num != 10u)
				{
					input.SkipLastField();
				}
				else
				{
					this.achieveList_.AddEntriesFrom(input, MG_CG_RLT_ACCEPT_ACHIEVEREWARD._repeated_achieveList_codec);
				}
			}
		}
	}
	#endregion
}
