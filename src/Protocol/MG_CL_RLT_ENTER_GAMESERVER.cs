/*
 * Serializes four protobuf fields: IP, a string, as field 1; Port, an int32, as field 2;
 * SessionID, an int64, as field 3; and RoleID, an int64, as field 4. An empty string or a zero
 * number is left out when writing and reads back as that same default. WriteTo and CalculateSize
 * test identical conditions, so the size they compute agrees with the bytes written. Unknown
 * fields are skipped when reading.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	/// <summary>
	/// Reply with the game gateway address and the session and role to log in with.
	/// </summary>
	public sealed class MG_CL_RLT_ENTER_GAMESERVER : IMessage
	{
		private static readonly MessageParser<MG_CL_RLT_ENTER_GAMESERVER> _parser = new MessageParser<MG_CL_RLT_ENTER_GAMESERVER>(() => new MG_CL_RLT_ENTER_GAMESERVER());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CL_RLT_ENTER_GAMESERVER> Parser
		{
			get
			{
				return MG_CL_RLT_ENTER_GAMESERVER._parser;
			}
		}
		public const int IPFieldNumber = 1;
		private string iP_ = "";
		[DebuggerNonUserCode]
		public string IP
		{
			get
			{
				return this.iP_;
			}
			set
			{
				// Null is rejected with ArgumentNullException, so IP is never null when WriteTo
				// reads its Length.
				this.iP_ = ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}
		public const int PortFieldNumber = 2;
		private int port_;
		[DebuggerNonUserCode]
		public int Port
		{
			get
			{
				return this.port_;
			}
			set
			{
				this.port_ = value;
			}
		}
		public const int SessionIDFieldNumber = 3;
		private long sessionID_;
		[DebuggerNonUserCode]
		public long SessionID
		{
			get
			{
				return this.sessionID_;
			}
			set
			{
				this.sessionID_ = value;
			}
		}
		public const int RoleIDFieldNumber = 4;
		private long roleID_;
		[DebuggerNonUserCode]
		public long RoleID
		{
			get
			{
				return this.roleID_;
			}
			set
			{
				this.roleID_ = value;
			}
		}
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			if (this.IP.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(this.IP);
			}
			if (this.Port != 0)
			{
				// Tag 16 is field 2 as a varint; tags 24 and 32 are fields 3 and 4 as varints.
				output.WriteRawTag(16);
				output.WriteInt32(this.Port);
			}
			if (this.SessionID != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(this.SessionID);
			}
			if (this.RoleID != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(this.RoleID);
			}
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			if (this.IP.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(this.IP);
			}
			if (this.Port != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(this.Port);
			}
			if (this.SessionID != 0L)
			{
				// Each int64 costs one tag byte plus its varint. For example, SessionID 300 needs
				// 9 bits, which makes 2 varint bytes and 3 bytes in total.
				num += 1 + CodedOutputStream.ComputeInt64Size(this.SessionID);
			}
			if (this.RoleID != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(this.RoleID);
			}
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			// When a field is repeated in the input, the later value replaces the earlier one.
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					default:
						input.SkipLastField();
						break;
					case 10u:
						this.IP = input.ReadString();
						break;
					case 16u:
						this.Port = input.ReadInt32();
						break;
					case 24u:
						this.SessionID = input.ReadInt64();
						break;
					case 32u:
						this.RoleID = input.ReadInt64();
						break;
				}
			}
		}
	}
	#endregion
}
