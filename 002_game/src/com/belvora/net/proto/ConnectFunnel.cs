/*
 * Defines a protobuf-net message with a required stage string and result flag, plus optional
 * hostname and ip strings. Each optional string is held in a nullable field where null means
 * absent. Its property reads back "" in that case, and its Specified property, ShouldSerialize and
 * Reset methods all derive from that null check. As a result, protobuf-net writes the field only
 * when it was set. Fields on the wire that this contract doesn't declare are kept in an extension
 * object.
 */
namespace com.belvora.net.proto {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConnectFunnel")]
    public class ConnectFunnel : global::ProtoBuf.IExtensible
    {
        private string _stage;
        private bool _result;
        private string _hostname;
        private string _ip;

        public ConnectFunnel() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string stage
        {
            get { return _stage; }
            set { _stage = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hostname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string hostname
        {
            // Reading never returns null: an absent hostname reads as "", so callers must use
            // hostnameSpecified to tell an absent value from an empty string that was set.
            get { return _hostname ?? ""; }
            set { _hostname = value; }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hostnameSpecified
        {
            get { return _hostname != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Setting true on
                // a null field stores "", and setting false on a set field clears it to null;
                // other calls change nothing.
                if (value == (_hostname == null))
                {
                    _hostname = value
                        ? hostname
                        : null;
                }
            }
        }

        /// <summary>
        /// protobuf-net finds this method by its name and skips tag 3 when hostname is null.
        /// </summary>
        private bool ShouldSerializehostname()
        {
            return hostnameSpecified;
        }

        /// <summary>
        /// Resets <see cref="hostname"/> to it's default value
        /// </summary>
        private void Resethostname()
        {
            hostnameSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ip
        {
            get { return _ip ?? ""; }
            set { _ip = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ipSpecified
        {
            get { return _ip != null; }
            set
            {
                // Same rule as hostnameSpecified: with _ip null, setting true stores ""; setting
                // true again keeps whatever value is held.
                if (value == (_ip == null))
                {
                    _ip = value
                        ? ip
                        : null;
                }
            }
        }


        /// <summary>
        /// Returns false if member (ip) should not be serialized
        /// </summary>
        private bool ShouldSerializeip()
        {
            return ipSpecified;
        }

        /// <summary>
        /// Resets <see cref="ip"/> to it's default value
        /// </summary>
        private void Resetip()
        {
            ipSpecified = false;
        }

        /// <summary>
        /// Holds data for undeclared fields; Extensible.GetExtensionObject creates it lazily, only
        /// when createIfMissing is true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
