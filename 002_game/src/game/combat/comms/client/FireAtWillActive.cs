/*
 * A protobuf-net message with one optional boolean at field 1, backed by a nullable so it has
 * three states: unset, true and false.
 */
using System;
using ProtoBuf;

namespace game.combat.comms.client
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FireAtWillActive")]
  public class FireAtWillActive : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A set false is still sent, so "off" differs from absent.
    /// </summary>
    private bool? _on;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"on", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool on
    {
      // The getter alone cannot tell absent from off; check onSpecified.
      get { return _on ?? default(bool); }
      set { _on = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool onSpecified
    {
      get { return _on != null; }
      // Setting onSpecified true when unset stores false, which is then written; setting it false
      // removes the field from the next message.
      set { if (value == (_on == null)) _on = value ? this.on : (bool?)null; }
    }
    private bool ShouldSerializeon() { return onSpecified; }
    private void Reseton() { onSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
