/*
 * One optional float at field 1 in a protobuf-net message; when unassigned nothing is written and
 * the getter reports 0.
 */
using System;
using ProtoBuf;

namespace game.combat.comms.client
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MaxDamage")]
  public class MaxDamage : global::ProtoBuf.IExtensible
  {
    private float? _damage;
    /// <summary>
    /// FixedSize gives the float a fixed four bytes after a one-byte tag, so an assigned value
    /// always adds five bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float damage
    {
      get { return _damage ?? default(float); }
      set { _damage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool damageSpecified
    {
      get { return _damage != null; }
      // Setting damageSpecified true on an unset value stores 0, which is then sent.
      set { if (value == (_damage == null)) _damage = value ? this.damage : (float?)null; }
    }
    private bool ShouldSerializedamage() { return damageSpecified; }
    private void Resetdamage() { damageSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
