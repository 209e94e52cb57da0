/*
 * Carries a stored role record (role id, gateway id, name, last login time and an optional nested
 * role detail message) and serializes it to protocol-buffer wire format and back. WriteTo writes
 * fields in number order, skipping zero, empty and null values. CalculateSize adds up the same
 * pieces so its count matches what WriteTo emits. MergeFrom reads tags until the input ends,
 * overwriting scalars and merging repeated occurrences of the nested message into one object.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol {
	/// <summary> 数据库数据-角色详细数据 </summary> 
	public sealed class DB_ROLE_INFO : pb::IMessage {
		public DB_ROLE_INFO() {

		}
		/// <summary>
		/// The factory gives ParseFrom a blank instance, so values come only from the parsed bytes.
		/// </summary>
		static readonly pb::MessageParser<DB_ROLE_INFO> _parser = new pb::MessageParser<DB_ROLE_INFO>(() => new DB_ROLE_INFO());
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<DB_ROLE_INFO> Parser { get { return _parser; } }

		/// <summary>Field number for the "RoleID" field.</summary>
		public const int RoleIDFieldNumber = 1;
		/// <summary>
		/// Zero is the unset value: a role id of 0 is never written, and merging input that lacks
		/// field 1 leaves the value the instance already had.
		/// </summary>
		private long roleID_;

		/// <summary> 角色ID </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public long RoleID {
			get { return roleID_; }
			set {
				roleID_ = value;
			}
		}

		/// <summary>Field number for the "GatewayID" field.</summary>
		public const int GatewayIDFieldNumber = 2;
		private int gatewayID_;

		/// <summary> 当前服务器ID </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int GatewayID {
			get { return gatewayID_; }
			set {
				gatewayID_ = value;
			}
		}

		/// <summary>Field number for the "RoleName" field.</summary>
		public const int RoleNameFieldNumber = 3;
		private string roleName_ = "";

		/// <summary> 角色名称 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public string RoleName {
			get { return roleName_; }
			set {
				roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>Field number for the "LastLoginTime" field.</summary>
		public const int LastLoginTimeFieldNumber = 4;
		private long lastLoginTime_;

		/// <summary> 上次登录时间 TICK </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public long LastLoginTime {
			get { return lastLoginTime_; }
			set {
				lastLoginTime_ = value;
			}
		}

		/// <summary>Field number for the "DetailedData" field.</summary>
		public const int DetailedDataFieldNumber = 5;
		/// <summary>
		/// Null means absent; MergeFrom reuses this instance and merges into it instead of
		/// replacing it.
		/// </summary>
		private global::Protocol.ST_ROLE_DETAILED_DATA detailedData_;

		/// <summary> 详细数据 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public ST_ROLE_DETAILED_DATA DetailedData {
			get { return detailedData_; }
			set {
				detailedData_ = value;
			}
		}

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void WriteTo(pb::CodedOutputStream output) {
			// Tags 8, 16 and 32 are fields 1, 2 and 4 with varint wire type; tags 26 and 42 are
			// fields 3 and 5, length-delimited.
			if (RoleID != 0L) {
				output.WriteRawTag(8);
				// Int64 varints take 1 to 9 bytes for non-negative values and 10 for negatives, so
				// a role id of 300 costs 1 tag byte + 2 value bytes.
				output.WriteInt64(RoleID);
			}
			if (GatewayID != 0) {
				output.WriteRawTag(16);
				// A negative GatewayID is sign-extended and written as 10 bytes, because
				// WriteInt32 does not use zigzag encoding.
				output.WriteInt32(GatewayID);
			}
			if (RoleName.Length != 0) {
				output.WriteRawTag(26);
				output.WriteString(RoleName);
			}
			if (LastLoginTime != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(LastLoginTime);
			}
		    if (detailedData_ != null) 
            {
				output.WriteRawTag(42);
				output.WriteMessage(DetailedData);
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			// Mirrors WriteTo branch for branch; ComputeInt64Size(300) is 2, so a role id of 300
			// adds 3.
			if (RoleID != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
			}
			if (GatewayID != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(GatewayID);
			}
			if (RoleName.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
			}
			if (LastLoginTime != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastLoginTime);
			}
			if (detailedData_ != null) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(DetailedData);
			}
			return size;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			// The loop ends when ReadTag returns 0 at the end of the data; tags that match no case
			// fall to default and are skipped.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						RoleID = input.ReadInt64();
						break;
					}
					case 16: {
						GatewayID = input.ReadInt32();
						break;
					}
					case 26: {
						RoleName = input.ReadString();
						break;
					}
					case 32: {
						LastLoginTime = input.ReadInt64();
						break;
					}
					case 42: {
						// The nested object is created only the first time one is seen, so several
						// tag-42 chunks combine into one.
						if (detailedData_ == null) {
							detailedData_ = new global::Protocol.ST_ROLE_DETAILED_DATA();
						}
						input.ReadMessage(detailedData_);
						break;
					}
				}
			}
		}

	}
}
