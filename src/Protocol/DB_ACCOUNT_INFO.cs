/*
 * Holds an account record as a protocol-buffer message with a user name, password, account type
 * and an optional nested detail message, and converts it to and from the binary wire format.
 * WriteTo emits only fields that differ from their defaults. CalculateSize counts exactly those
 * bytes, so an enclosing message can write a correct length prefix. MergeFrom reads tags until the
 * input ends, overwriting scalars and merging into the nested detail object.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol {
	/// <summary> 数据库-账户信息 </summary> 
	public sealed class DB_ACCOUNT_INFO : pb::IMessage {
		public DB_ACCOUNT_INFO() {

		}
		/// <summary>
		/// Parser.ParseFrom builds a fresh instance through this factory and fills it with
		/// MergeFrom, so every field starts at its initializer default.
		/// </summary>
		static readonly pb::MessageParser<DB_ACCOUNT_INFO> _parser = new pb::MessageParser<DB_ACCOUNT_INFO>(() => new DB_ACCOUNT_INFO());
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<DB_ACCOUNT_INFO> Parser { get { return _parser; } }

		/// <summary>Field number for the "UserName" field.</summary>
		public const int UserNameFieldNumber = 1;
		private string userName_ = "";

		/// <summary> 用户名称 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public string UserName {
			get { return userName_; }
			set {
				// A null value throws ArgumentNullException; the empty string is the unset value,
				// and WriteTo leaves it out.
				userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>Field number for the "Password" field.</summary>
		public const int PasswordFieldNumber = 2;
		private string password_ = "";

		/// <summary> 密码 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public string Password {
			get { return password_; }
			set {
				password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>Field number for the "AccountType" field.</summary>
		public const int AccountTypeFieldNumber = 3;
		/// <summary>
		/// AtNone is the default and is never written, so an account of that type adds no bytes for
		/// this field.
		/// </summary>
		private global::Protocol.ACCOUNT_TYPE accountType_ = global::Protocol.ACCOUNT_TYPE.AtNone;

		/// <summary> 账户类型 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public ACCOUNT_TYPE AccountType {
			get { return accountType_; }
			set {
				accountType_ = value;
			}
		}

		/// <summary>Field number for the "DetailedData" field.</summary>
        public const int DetailedDataFieldNumber = 4;
		/// <summary>
		/// Presence is tracked by null rather than by value: null means absent, while an empty
		/// non-null instance is still written as tag 34 plus a zero length, two bytes in all.
		/// </summary>
		private global::Protocol.ST_ACCOUNT_DETAILED_DATA detailedData_;

		/// <summary> 详细数据 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public ST_ACCOUNT_DETAILED_DATA DetailedData {
			get { return detailedData_; }
			set {
				detailedData_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void WriteTo(pb::CodedOutputStream output) {
			// Tag 10 is field 1 shifted left three bits plus wire type 2 (length-delimited); a
			// name of "abc" costs 1 tag + 1 length + 3 bytes = 5.
			if (UserName.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(UserName);
			}
			if (Password.Length != 0) {
				output.WriteRawTag(18);
				output.WriteString(Password);
			}
			// Tag 24 is field 3 with wire type 0 (varint); the enum goes out as its integer value.
			if (AccountType != global::Protocol.ACCOUNT_TYPE.AtNone) {
				output.WriteRawTag(24);
				output.WriteEnum((int) AccountType);
			}
			if (detailedData_ != null) {
				output.WriteRawTag(34);
				output.WriteMessage(DetailedData);
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			// Each branch must match its check in WriteTo, with 1 for the single-byte tag; if they
			// differ, the length prefix an enclosing message writes will not match the bytes that
			// follow.
			if (UserName.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
			}
			if (Password.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
			}
			if (AccountType != global::Protocol.ACCOUNT_TYPE.AtNone) {
				size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AccountType);
			}
			if (detailedData_ != null) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(DetailedData);
			}
			return size;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			// ReadTag returns 0 at the end of input or at the current length limit, which ends the
			// loop; fields may arrive in any order, and a repeated scalar tag overwrites the
			// earlier value.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Unknown tags, and known field numbers sent with an unexpected wire type,
						// are skipped and dropped, so they are not written back out.
						input.SkipLastField();
						break;
					case 10: {
						UserName = input.ReadString();
						break;
					}
					case 18: {
						Password = input.ReadString();
						break;
					}
					case 24: {
						// The cast does not check the number against the enum's declared members,
						// so any integer that is read is kept as is.
						accountType_ = (global::Protocol.ACCOUNT_TYPE) input.ReadEnum();
						break;
					}
					case 34: {
						// An existing detail object is reused, so several tag-34 occurrences, or a
						// detail set before the call, are merged into it rather than replaced.
						if (detailedData_ == null) {
							detailedData_ = new global::Protocol.ST_ACCOUNT_DETAILED_DATA();
						}
						input.ReadMessage(detailedData_);
						break;
					}
				}
			}
		}
	}

}
