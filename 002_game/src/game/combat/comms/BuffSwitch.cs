/*
 * Protobuf-net message carrying an optional icon id (field 1) and an optional on flag (field 2).
 * Each value sits in a nullable backing field, so an absent value stays distinct from an empty
 * string or false. The matching Specified property reports and toggles that presence. The
 * ShouldSerialize and Reset methods expose it to serializers that follow that naming pattern.
 * Unknown fields are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace game.combat.comms {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuffSwitch")]
	public class BuffSwitch : IExtensible {
		private string _iconId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string iconId {
			get { return _iconId ?? ""; }
			set { _iconId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool iconIdSpecified {
			get { return _iconId != null; }
			// Acts only when presence changes: setting true on an absent value stores the getter's
			// empty string so it will be written, and setting false drops it back to null.
			set { if (value == (_iconId == null)) _iconId = value ? iconId : null; }
		}
		private bool ShouldSerializeiconId() { return iconIdSpecified; }
		private void ReseticonId() { iconIdSpecified = false; }

		private bool? _on;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"on", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool on {
			get { return _on ?? default(bool); }
			set { _on = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool onSpecified {
			get { return _on != null; }
			set { if (value == (_on == null)) _on = value ? on : (bool?)null; }
		}
		private bool ShouldSerializeon() { return onSpecified; }
		private void Reseton() { onSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			 => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
