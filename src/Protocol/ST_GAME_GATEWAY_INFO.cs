/*
 * Serializes GatewayID, an int32, as protobuf field 1 and ServerState, an enum, as field 2. A zero
 * ID or GssNone is left out when writing, and either reads back as that same default. WriteTo and
 * CalculateSize test matching conditions, so the computed size matches the output. Unknown tags
 * are skipped when reading.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	/// <summary>
	/// One game gateway in the login reply: its ID and how busy it is.
	/// </summary>
	public sealed class ST_GAME_GATEWAY_INFO : IMessage
	{
		private static readonly MessageParser<ST_GAME_GATEWAY_INFO> _parser = new MessageParser<ST_GAME_GATEWAY_INFO>(() => new ST_GAME_GATEWAY_INFO());
		[DebuggerNonUserCode]
		public static MessageParser<ST_GAME_GATEWAY_INFO> Parser
		{
			get
			{
				return ST_GAME_GATEWAY_INFO._parser;
			}
		}
		public const int GatewayIDFieldNumber = 1;
		private int gatewayID_;
		[DebuggerNonUserCode]
		public int GatewayID
		{
			get
			{
				return this.gatewayID_;
			}
			set
			{
				this.gatewayID_ = value;
			}
		}
		public const int ServerStateFieldNumber = 2;
		private GAME_SERVER_STATE serverState_ = GAME_SERVER_STATE.GssNone;
		[DebuggerNonUserCode]
		public GAME_SERVER_STATE ServerState
		{
			get
			{
				return this.serverState_;
			}
			set
			{
				this.serverState_ = value;
			}
		}
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			if (this.GatewayID != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.GatewayID);
			}
			if (this.ServerState != GAME_SERVER_STATE.GssNone)
			{
				// Tag 16 is field 2 with wire type 0; the enum is written as its integer value.
				output.WriteRawTag(16);
				output.WriteEnum((int)this.ServerState);
			}
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			if (this.GatewayID != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.GatewayID);
			}
			if (this.ServerState != GAME_SERVER_STATE.GssNone)
			{
				// The size is one tag byte plus the varint of the enum's integer. For example, a
				// state with value 2 takes 2 bytes.
				num += 1 + CodedOutputStream.ComputeEnumSize((int)this.ServerState);
			}
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					default:
						input.SkipLastField();
						break;
					case 8u:
						this.GatewayID = input.ReadInt32();
						break;
					case 16u:
						// The integer read is cast to GAME_SERVER_STATE without a range check, so
						// a value that no member defines is kept as it is.
						this.serverState_ = (GAME_SERVER_STATE)input.ReadEnum();
						break;
				}
			}
		}
	}
	#endregion
}
