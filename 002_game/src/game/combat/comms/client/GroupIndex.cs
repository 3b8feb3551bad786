/*
 * Carries one optional unsigned index at field 1; the nullable backing field keeps an unassigned
 * index off the wire.
 */
using System;
using ProtoBuf;

namespace game.combat.comms.client
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GroupIndex")]
  public class GroupIndex : global::ProtoBuf.IExtensible
  {
    private uint? _index;
    /// <summary>
    /// Written as a varint: indices up to 127 take one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint index
    {
      // Index 0 and an absent index both read as 0 here, so code that treats 0 as a real group
      // must check indexSpecified.
      get { return _index ?? default(uint); }
      set { _index = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool indexSpecified
    {
      get { return _index != null; }
      set { if (value == (_index == null)) _index = value ? this.index : (uint?)null; }
    }
    private bool ShouldSerializeindex() { return indexSpecified; }
    private void Resetindex() { indexSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
