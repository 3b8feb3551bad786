/*
 * Describes one entity for protobuf-net. It holds a string typeId and two uint ids as plain
 * varints, plus health, two fire arc values and a repair time as fixed four-byte floats, and a
 * list of ComponentDesc messages nested at tag 5. Every scalar keeps a nullable backing, so
 * getters return "" or 0 when unset, the Specified properties report presence, and ShouldSerialize
 * lets the serializer skip unset fields. The components list is always allocated and has no
 * setter.
 */
namespace game.combat.comms {
  using System;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatEntityDesc")]
  public class CombatEntityDesc : global::ProtoBuf.IExtensible {
    public CombatEntityDesc() {}
    
    private string _typeId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string typeId
    {
      // Unset reads as "", indistinguishable from an empty typeId except through typeIdSpecified.
      get { return _typeId ?? ""; }
      set { _typeId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeIdSpecified
    {
      get { return _typeId != null; }
      set { if (value == (_typeId == null)) _typeId = value ? this.typeId : null; }
    }
    private bool ShouldSerializetypeId() { return typeIdSpecified; }
    private void ResettypeId() { typeIdSpecified = false; }

    private uint? _externId;
    /// <summary>
    /// Plain varint after key byte 0x10: 0 to 127 take one byte, the largest uint five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"externId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint externId
    {
      get { return _externId ?? default(uint); }
      set { _externId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool externIdSpecified
    {
      get { return _externId != null; }
      set { if (value == (_externId == null)) _externId = value ? this.externId : (uint?)null; }
    }
    private bool ShouldSerializeexternId() { return externIdSpecified; }
    private void ResetexternId() { externIdSpecified = false; }

    private uint? _externBId;
    /// <summary>
    /// Same varint encoding as externId, under key byte 0x18.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"externBId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint externBId
    {
      get { return _externBId ?? default(uint); }
      set { _externBId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool externBIdSpecified
    {
      get { return _externBId != null; }
      set { if (value == (_externBId == null)) _externBId = value ? this.externBId : (uint?)null; }
    }
    private bool ShouldSerializeexternBId() { return externBIdSpecified; }
    private void ResetexternBId() { externBIdSpecified = false; }

    private float? _health;
    /// <summary>
    /// Wire type 5: key byte (4&lt;&lt;3)|5 = 0x25 followed by the four bytes of the float, five
    /// bytes whatever the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"health", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float health
    {
      // Unset reads as 0, so a missing health looks like a stored 0 unless healthSpecified is
      // checked.
      get { return _health ?? default(float); }
      set { _health = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool healthSpecified
    {
      get { return _health != null; }
      // On while unset stores 0, off clears, and the current state is left alone; every Specified
      // setter in this class follows the same rule.
      set { if (value == (_health == null)) _health = value ? this.health : (float?)null; }
    }
    private bool ShouldSerializehealth() { return healthSpecified; }
    private void Resethealth() { healthSpecified = false; }

    /// <summary>
    /// Not packed: each component is its own length-delimited field 5 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ComponentDesc> _components = new global::System.Collections.Generic.List<ComponentDesc>();
    /// <summary>
    /// Each element goes out as key byte 0x2A, its byte length, then its own fields; on read each
    /// entry becomes a new ComponentDesc appended to the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"components", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ComponentDesc> components
    {
      // No setter, so the list is never null and callers change it in place; deserializing into an
      // existing instance adds to what it already holds.
      get { return _components; }
    }

    private float? _fireArcX;
    /// <summary>
    /// Fixed 32-bit float under key byte 0x35; fireArcY uses 0x3D.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fireArcX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fireArcX
    {
      get { return _fireArcX ?? default(float); }
      set { _fireArcX = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fireArcXSpecified
    {
      get { return _fireArcX != null; }
      set { if (value == (_fireArcX == null)) _fireArcX = value ? this.fireArcX : (float?)null; }
    }
    private bool ShouldSerializefireArcX() { return fireArcXSpecified; }
    private void ResetfireArcX() { fireArcXSpecified = false; }

    private float? _fireArcY;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"fireArcY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fireArcY
    {
      get { return _fireArcY ?? default(float); }
      set { _fireArcY = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fireArcYSpecified
    {
      get { return _fireArcY != null; }
      set { if (value == (_fireArcY == null)) _fireArcY = value ? this.fireArcY : (float?)null; }
    }
    private bool ShouldSerializefireArcY() { return fireArcYSpecified; }
    private void ResetfireArcY() { fireArcYSpecified = false; }

    private float? _totalRepairTime;
    /// <summary>
    /// Fixed 32-bit float under key byte 0x45, five bytes on the wire when set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"totalRepairTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float totalRepairTime
    {
      get { return _totalRepairTime ?? default(float); }
      set { _totalRepairTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totalRepairTimeSpecified
    {
      get { return _totalRepairTime != null; }
      set { if (value == (_totalRepairTime == null)) _totalRepairTime = value ? this.totalRepairTime : (float?)null; }
    }
    private bool ShouldSerializetotalRepairTime() { return totalRepairTimeSpecified; }
    private void ResettotalRepairTime() { totalRepairTimeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Undeclared fields read for this entity are held here by protobuf-net and written back on
    /// reserialize.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
