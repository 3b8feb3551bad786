/*
 * Protobuf-net message with one optional user id, field 1, encoded as a two's-complement varint
 * rather than zigzag. The nullable backing field keeps an unset id distinct from 0, and the
 * Specified, ShouldSerialize and Reset members expose that state.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace game.combat.comms.client {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ClientReady")]
	public class ClientReady : IExtensible {
		private int? _userId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int userId {
			get { return _userId ?? default(int); }
			set { _userId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool userIdSpecified {
			get { return _userId != null; }
			// Turning this on while unset stores 0, so a zero id is then sent explicitly.
			set { if (value == (_userId == null)) _userId = value ? userId : (int?)null; }
		}
		private bool ShouldSerializeuserId() { return userIdSpecified; }
		private void ResetuserId() { userIdSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			 => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
