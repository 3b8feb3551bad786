/*
 * Defines a serializable protobuf message with one optional unsigned connection state at field 1.
 * The state is kept as a nullable so that an unset value can be told apart from an explicit zero.
 * The Specified property and the ShouldSerialize/Reset pair let serializers skip or clear the
 * field, and unknown fields are kept through protobuf-net's extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game
{

    namespace combat
    {

        namespace comms
        {

            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BattleConnection")]
            public class BattleConnection : global::ProtoBuf.IExtensible
            {
                private uint? _connectionState;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"connectionState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public uint connectionState
                {
                    // When unset, reading returns 0 without marking the field as set.
                    get { return _connectionState ?? default(uint); }
                    set { _connectionState = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool connectionStateSpecified
                {
                    get { return _connectionState != null; }
                    set
                    {
                        // Acts only when the requested state differs from the current one. Setting
                        // true stores the getter's value, which is 0 if unset, and setting false
                        // clears the field.
                        if (value == (_connectionState == null))
                            _connectionState = value ? connectionState : (uint?)null;
                    }
                }
                private bool ShouldSerializeconnectionState() { return connectionStateSpecified; }
                private void ResetconnectionState() { connectionStateSpecified = false; }

                private global::ProtoBuf.IExtension extensionObject;
                /// <summary>
                /// The extension store is created only when createIfMissing is true.
                /// </summary>
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

        }

    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
