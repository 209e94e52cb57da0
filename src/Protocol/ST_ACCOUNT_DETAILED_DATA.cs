/*
 * Wraps a single repeated list of account role items and serializes it as protocol-buffer field 1,
 * with each item length-delimited under tag 10. Writing, sizing and reading all go through one
 * static codec, which keeps the three consistent.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol {
	/// <summary> 账户详细信息 </summary> 
	public sealed class ST_ACCOUNT_DETAILED_DATA : pb::IMessage {
		public ST_ACCOUNT_DETAILED_DATA() {
		}
		
		static readonly pb::MessageParser<ST_ACCOUNT_DETAILED_DATA> _parser = new pb::MessageParser<ST_ACCOUNT_DETAILED_DATA>(() => new ST_ACCOUNT_DETAILED_DATA());
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<ST_ACCOUNT_DETAILED_DATA> Parser { get { return _parser; } }

		/// <summary>Field number for the "RoleItemList" field.</summary>
		public const int RoleItemListFieldNumber = 1;
		/// <summary>
		/// Tag 10 is field 1 with wire type 2; the codec pairs that tag with the item parser to
		/// encode and decode each element.
		/// </summary>
		static readonly pb::FieldCodec<global::Protocol.ST_ACCOUNT_ROLE_DATA_ITEM> _repeated_roleItemList_codec
			= pb::FieldCodec.ForMessage(10, global::Protocol.ST_ACCOUNT_ROLE_DATA_ITEM.Parser);
        /// <summary>
        /// The list is readonly and reachable only through the getter, so callers edit it in place;
        /// an empty list writes nothing and sizes to 0.
        /// </summary>
        private readonly pbc::RepeatedField<global::Protocol.ST_ACCOUNT_ROLE_DATA_ITEM> roleItemList_ = new pbc::RepeatedField<global::Protocol.ST_ACCOUNT_ROLE_DATA_ITEM>();

		/// <summary> 角色节点列表 </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Protocol.ST_ACCOUNT_ROLE_DATA_ITEM> RoleItemList {
			get { return roleItemList_; }
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) 
        {
            roleItemList_.WriteTo(output, _repeated_roleItemList_codec);
        }
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() 
        {
            int size = 0;
            // Each element counts its tag, length prefix and body; two items of 4 bytes each give
            // (1 + 1 + 4) * 2 = 12.
            size += roleItemList_.CalculateSize(_repeated_roleItemList_codec);
            return size;
        }
		
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						// Appends one element for each tag-10 occurrence, so merging into a
						// non-empty list keeps the existing items and adds the new ones after
						// them.
						roleItemList_.AddEntriesFrom(input, _repeated_roleItemList_codec);
						break;
					}
				}
			}
		}
	}
}
