/*
 * Serializes one int32, GatewayID, as protobuf field 1. A value of 0 is not written and reads back
 * as 0, the default. The static Parser creates a fresh instance for each parse.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	/// <summary>
	/// Request to enter the game gateway chosen in the area list.
	/// </summary>
	public sealed class MG_CL_REQ_ENTER_GAMESERVER : IMessage
	{
		private static readonly MessageParser<MG_CL_REQ_ENTER_GAMESERVER> _parser = new MessageParser<MG_CL_REQ_ENTER_GAMESERVER>(() => new MG_CL_REQ_ENTER_GAMESERVER());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CL_REQ_ENTER_GAMESERVER> Parser
		{
			get
			{
				return MG_CL_REQ_ENTER_GAMESERVER._parser;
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
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			if (this.GatewayID != 0)
			{
				// Tag 8 is field 1 shifted left by three, with wire type 0 (varint).
				output.WriteRawTag(8);
				output.WriteInt32(this.GatewayID);
			}
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			if (this.GatewayID != 0)
			{
				// This is one byte for the tag plus the varint. For example, GatewayID 5 takes 1 +
				// 1 = 2 bytes, and any negative value takes 1 + 10 bytes.
				num += 1 + CodedOutputStream.ComputeInt32Size(this.GatewayID);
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
						// Unknown tags are skipped, so newer senders with extra fields still
						// parse.
						input.SkipLastField();
						break;
					case 8u:
						this.GatewayID = input.ReadInt32();
						break;
				}
			}
		}
	}
	#endregion
}
