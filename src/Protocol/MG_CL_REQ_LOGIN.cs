/*
 * Carries two strings in fields 1 and 2 and an ACCOUNT_TYPE enum in field 3. Each string is
 * written as length-delimited UTF-8 only when non-empty, and the enum only when it is not AtNone.
 * CalculateSize applies the same tests, and MergeFrom sends each string through its property
 * setter.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	public sealed class MG_CL_REQ_LOGIN : IMessage
	{
		private static readonly MessageParser<MG_CL_REQ_LOGIN> _parser = new MessageParser<MG_CL_REQ_LOGIN>(() => new MG_CL_REQ_LOGIN());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CL_REQ_LOGIN> Parser
		{
			get
			{
				return MG_CL_REQ_LOGIN._parser;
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
				// CheckNotNull throws ArgumentNullException on null, so these strings are never
				// null and the Length checks in WriteTo and CalculateSize can rely on that.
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
				// Tag 10 is field 1 with the length-delimited wire type, and tag 18 is field 2 in
				// the same form.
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
				// ComputeStringSize includes the length prefix: a UserName of "abc" costs 1 tag
				// byte + 1 length byte + 3 = 5.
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
			while ((num = input.ReadTag()) != 0u)
			{
				uint num2 = num;
				if (num2 != 10u)
				{
					if (num2 != 18u)
					{
						if (num2 != 24u)
						{
							input.SkipLastField();
						}
						else
						{
							// Unlike the strings, the enum is written directly into the field,
							// with no check on the value.
							this.accountType_ = (ACCOUNT_TYPE)input.ReadEnum();
						}
					}
					else
					{
						this.Password = input.ReadString();
					}
				}
				else
				{
					this.UserName = input.ReadString();
				}
			}
		}
	}
	#endregion
}
