/*
 * Carries a single LoginError enum value in field 1, encoded as a varint and omitted when it
 * equals LeNone.
 */
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
	#region Messages
	public sealed class MG_CL_NOTIFY_LOGIN_SERVER_ERROR : IMessage
	{
		private static readonly MessageParser<MG_CL_NOTIFY_LOGIN_SERVER_ERROR> _parser = new MessageParser<MG_CL_NOTIFY_LOGIN_SERVER_ERROR>(() => new MG_CL_NOTIFY_LOGIN_SERVER_ERROR());
		[DebuggerNonUserCode]
		public static MessageParser<MG_CL_NOTIFY_LOGIN_SERVER_ERROR> Parser
		{
			get
			{
				return MG_CL_NOTIFY_LOGIN_SERVER_ERROR._parser;
			}
		}
		public const int ErrorCodeFieldNumber = 1;
		/// <summary>
		/// LeNone is both the initial value and the value WriteTo leaves out, so a message without
		/// field 1 decodes as LeNone.
		/// </summary>
		private LoginError errorCode_ = LoginError.LeNone;
		[DebuggerNonUserCode]
		public LoginError ErrorCode
		{
			get
			{
				return this.errorCode_;
			}
			set
			{
				this.errorCode_ = value;
			}
		}
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
			if (this.ErrorCode != LoginError.LeNone)
			{
				output.WriteRawTag(8);
				output.WriteEnum((int)this.ErrorCode);
			}
		}
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			int num = 0;
			if (this.ErrorCode != LoginError.LeNone)
			{
				// The enum is sized as its integer: a value of 3 costs 1 tag byte + 1 = 2 bytes.
				num += 1 + CodedOutputStream.ComputeEnumSize((int)this.ErrorCode);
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
				if (num2 != 8u)
				{
					input.SkipLastField();
				}
				else
				{
					// The integer is cast straight to LoginError and stored, so a number with no
					// named member is kept as it is rather than rejected.
					this.errorCode_ = (LoginError)input.ReadEnum();
				}
			}
		}
	}
	#endregion
}
