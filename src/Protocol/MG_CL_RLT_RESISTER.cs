/*
 * Serializes the register reply as two protobuf string fields, UserName as field 1 and Password as
 * field 2. An empty string is not written and reads back as "", the value a fresh instance starts
 * with. WriteTo and CalculateSize use the same emptiness checks, so their sizes agree.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	/// <summary>
	/// Register reply carrying the credentials the client then logs in with.
	/// </summary>
	public sealed class MG_CL_RLT_RESISTER : IMessage
	{
		private static readonly MessageParser<MG_CL_RLT_RESISTER> _parser = new MessageParser<MG_CL_RLT_RESISTER>(() => new MG_CL_RLT_RESISTER());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CL_RLT_RESISTER> Parser
		{
			get
			{
				return MG_CL_RLT_RESISTER._parser;
			}
		}
		public const int UserNameFieldNumber = 1;
		private string userName_ = "";
		[DebuggerNonUserCode]
		public string UserName
		{
			get
			{
				return this.userName_;
			}
			set
			{
				// CheckNotNull throws on null, keeping both strings non-null so the Length checks
				// never fail.
				this.userName_ = ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}
		public const int PasswordFieldNumber = 2;
		private string password_ = "";
		[DebuggerNonUserCode]
		public string Password
		{
			get
			{
				return this.password_;
			}
			set
			{
				this.password_ = ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			if (this.UserName.Length != 0)
			{
				// Tag 10 is field 1 with wire type 2, length-delimited; tag 18 is field 2 with the
				// same wire type.
				output.WriteRawTag(10);
				output.WriteString(this.UserName);
			}
			if (this.Password.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(this.Password);
			}
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			if (this.UserName.Length != 0)
			{
				// The size is one tag byte plus the UTF-8 length and its prefix. For example, "ab"
				// takes 1 + 1 + 2 = 4 bytes.
				num += 1 + CodedOutputStream.ComputeStringSize(this.UserName);
			}
			if (this.Password.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(this.Password);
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
						// Tags other than 10 and 18 are skipped, so any extra fields are ignored.
						input.SkipLastField();
						break;
					case 10u:
						this.UserName = input.ReadString();
						break;
					case 18u:
						this.Password = input.ReadString();
						break;
				}
			}
		}
	}
	#endregion
}
