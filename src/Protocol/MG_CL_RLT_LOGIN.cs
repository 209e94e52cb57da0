/*
 * Holds a list of ST_GAME_GATEWAY_INFO messages in field 1, each encoded as a nested
 * length-delimited message through a codec built on that type's Parser. WriteTo, CalculateSize and
 * MergeFrom all go through the same codec, so the size and the output agree.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	public sealed class MG_CL_RLT_LOGIN : IMessage
	{
		private static readonly MessageParser<MG_CL_RLT_LOGIN> _parser = new MessageParser<MG_CL_RLT_LOGIN>(() => new MG_CL_RLT_LOGIN());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CL_RLT_LOGIN> Parser
		{
			get
			{
				return MG_CL_RLT_LOGIN._parser;
			}
		}
		public const int GameGatewayInfoListFieldNumber = 1;
		/// <summary>
		/// Tag 10 means each element is written as its own tag, length and body, because repeated
		/// messages are not packed.
		/// </summary>
		private static readonly FieldCodec<ST_GAME_GATEWAY_INFO> _repeated_gameGatewayInfoList_codec = FieldCodec.ForMessage<ST_GAME_GATEWAY_INFO>(10u, ST_GAME_GATEWAY_INFO.Parser);
		private readonly RepeatedField<ST_GAME_GATEWAY_INFO> gameGatewayInfoList_ = new RepeatedField<ST_GAME_GATEWAY_INFO>();
		[DebuggerNonUserCode]
		public RepeatedField<ST_GAME_GATEWAY_INFO> GameGatewayInfoList
		{
			get
			{
				return this.gameGatewayInfoList_;
			}
		}
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			this.gameGatewayInfoList_.WriteTo(output, MG_CL_RLT_LOGIN._repeated_gameGatewayInfoList_codec);
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			num += this.gameGatewayInfoList_.CalculateSize(MG_CL_RLT_LOGIN._repeated_gameGatewayInfoList_codec);
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				uint num2 = num;
				// Only tag 10 is read. Each occurrence adds one parsed element after any elements
				// already in the list.
				if (num2 != 10u)
				{
					input.SkipLastField();
				}
				else
				{
					this.gameGatewayInfoList_.AddEntriesFrom(input, MG_CL_RLT_LOGIN._repeated_gameGatewayInfoList_codec);
				}
			}
		}
	}
	#endregion
}
