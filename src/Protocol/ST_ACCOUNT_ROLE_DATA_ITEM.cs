/*
 * Pairs a gateway id with a role id as one element of an account's role list and encodes both as
 * protocol-buffer varints under tags 8 and 16. Zero values are left out on write, so an all-zero
 * item serializes to no bytes.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol {
	/// <summary> 账户中角色数据列表中的项 </summary> 
	public sealed class ST_ACCOUNT_ROLE_DATA_ITEM : pb::IMessage {
		public ST_ACCOUNT_ROLE_DATA_ITEM() {
		}
		
		static readonly pb::MessageParser<ST_ACCOUNT_ROLE_DATA_ITEM> _parser = new pb::MessageParser<ST_ACCOUNT_ROLE_DATA_ITEM>(() => new ST_ACCOUNT_ROLE_DATA_ITEM());
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<ST_ACCOUNT_ROLE_DATA_ITEM> Parser { get { return _parser; } }

		/// <summary>Field number for the "GatewayID" field.</summary>
		public const int GatewayIDFieldNumber = 1;
		private int gatewayID_;

		/// <summary> 角色区服ID </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int GatewayID {
			get { return gatewayID_; }
			set {
				gatewayID_ = value;
			}
		}

		/// <summary>Field number for the "RoleID" field.</summary>
		public const int RoleIDFieldNumber = 2;
		private long roleID_;

		/// <summary> 角色ID </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public long RoleID {
			get { return roleID_; }
			set {
				roleID_ = value;
			}
		}

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void WriteTo(pb::CodedOutputStream output) {
			// GatewayID 1 and RoleID 100 become the four bytes 08 01 10 64.
			if (GatewayID != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(GatewayID);
			}
			if (RoleID != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(RoleID);
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			// For that example each branch adds 1 tag byte + 1 value byte, a total of 4, which
			// matches what WriteTo writes.
			if (GatewayID != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(GatewayID);
			}
			if (RoleID != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
			}
			return size;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			// The loop stops when ReadTag yields 0; a field missing from the input keeps its
			// previous value, since only matched tags assign.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Unknown tags are skipped and discarded.
						input.SkipLastField();
						break;
					case 8: {
						GatewayID = input.ReadInt32();
						break;
					}
					case 16: {
						RoleID = input.ReadInt64();
						break;
					}
				}
			}
		}
	}
}
