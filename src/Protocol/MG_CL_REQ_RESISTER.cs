/*
 * Serializes the register request as protobuf: UserName as field 1, Password as field 2, and
 * AccountType as field 3. Empty strings and AtNone are left out when writing. Because a fresh
 * instance starts at "" and AtNone, a field left out reads back as that default. WriteTo and
 * CalculateSize test the same conditions, so the computed size matches the bytes written.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	/// <summary>
	/// Register request carrying the user name, password and account type.
	/// </summary>
	public sealed class MG_CL_REQ_RESISTER : IMessage
	{
		private static readonly MessageParser<MG_CL_REQ_RESISTER> _parser = new MessageParser<MG_CL_REQ_RESISTER>(() => new MG_CL_REQ_RESISTER());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CL_REQ_RESISTER> Parser
		{
			get
			{
				return MG_CL_REQ_RESISTER._parser;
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
				// CheckNotNull throws ArgumentNullException on null, which keeps userName_
				// non-null so the Length checks in WriteTo are always safe to make.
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
		public const int AccountTypeFieldNumber = 3;
		private ACCOUNT_TYPE accountType_ = ACCOUNT_TYPE.AtNone;
		[DebuggerNonUserCode]
		public ACCOUNT_TYPE AccountType
		{
			get
			{
				return this.accountType_;
			}
			set
			{
				this.accountType_ = value;
			}
		}
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			if (this.UserName.Length != 0)
			{
				// Tag 10 is field 1 with wire type 2 (length-delimited); tag 18 is field 2 with
				// the same wire type.
				output.WriteRawTag(10);
				output.WriteString(this.UserName);
			}
			if (this.Password.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(this.Password);
			}
			if (this.AccountType != ACCOUNT_TYPE.AtNone)
			{
				// Tag 24 is field 3 with wire type 0; the enum is written as its integer value in
				// varint form.
				output.WriteRawTag(24);
				output.WriteEnum((int)this.AccountType);
			}
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			if (this.UserName.Length != 0)
			{
				// The string size covers the UTF-8 byte count plus its varint length prefix. For
				// example, "abc" takes 1 + 1 + 3 = 5 bytes.
				num += 1 + CodedOutputStream.ComputeStringSize(this.UserName);
			}
			if (this.Password.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(this.Password);
			}
			if (this.AccountType != ACCOUNT_TYPE.AtNone)
			{
				num += 1 + CodedOutputStream.ComputeEnumSize((int)this.AccountType);
			}
			return num;
		}
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			// Fields may arrive in any order. If a field repeats, the later value overwrites the
			// earlier one.
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					default:
						input.SkipLastField();
						break;
					case 10u:
						this.UserName = input.ReadString();
						break;
					case 18u:
						this.Password = input.ReadString();
						break;
					case 24u:
						// The number read is cast to ACCOUNT_TYPE without a range check, so a
						// value that no member defines is kept as it is.
						this.accountType_ = (ACCOUNT_TYPE)input.ReadEnum();
						break;
				}
			}
		}
	}
	#endregion
}
