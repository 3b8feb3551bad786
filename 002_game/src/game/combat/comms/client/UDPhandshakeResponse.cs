/*
 * Holds one optional unsigned value, testpacket, for a protobuf-net message, using a nullable
 * field and a Specified flag so that an unset value, read back as 0, is left off the wire while a
 * set 0 is still sent.
 */
using System;
using ProtoBuf;

namespace game.combat.comms.client
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UDPhandshakeResponse")]
  public class UDPhandshakeResponse : global::ProtoBuf.IExtensible
  {
    private uint? _testpacket;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"testpacket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint testpacket
    {
      get { return _testpacket ?? default(uint); }
      set { _testpacket = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool testpacketSpecified
    {
      get { return _testpacket != null; }
      set { if (value == (_testpacket == null)) _testpacket = value ? this.testpacket : (uint?)null; }
    }
    private bool ShouldSerializetestpacket() { return testpacketSpecified; }
    private void Resettestpacket() { testpacketSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Fields this message does not declare are kept in the extension object, which is created only
    /// on request.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
