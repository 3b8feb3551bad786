/*
 * Holds one beam's state as a protobuf message that protobuf-net reads and writes using the tag
 * number on each member. Each field keeps a nullable backing value, and null means absent. The
 * public property reads an absent field as its type's default. The matching Specified property
 * reports or toggles presence, and ShouldSerialize lets the serializer write only present fields.
 * Fields it does not recognise while reading are kept in an extension object so they are written
 * back out. No member depends on another, so properties can be set in any order.
 */
namespace game.combat.comms {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BeamState")]
  public partial class BeamState : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every backing field starts null, so a new instance serializes to an empty message until a
    /// property is assigned.
    /// </summary>
    public BeamState() {}
    
    /// <summary>
    /// Null means the id was neither received nor set; a stored 0 is a real value, distinguishable
    /// from absent only through idSpecified.
    /// </summary>
    private uint? _id;
    /// <summary>
    /// TwosComplement on a uint writes a plain varint: 5 takes one byte, 300 takes two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      // Absent reads as 0, so code that must tell "not sent" from zero has to check idSpecified
      // instead.
      get { return _id ?? default(uint); }
      // Any assignment, including 0, marks the field present, and it will then be written.
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      // The branch runs only when the requested state differs from the current one. On a fresh
      // object, setting true stores this.id, which is 0 at that point, so the field becomes
      // present with value 0. Setting false nulls it, and setting true when it is already present
      // keeps the stored value.
      set { if (value == (_id == null)) _id = value ? this.id : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds this and Reset by their name pattern, so both must keep the property name
    /// exactly after the prefix.
    /// </summary>
    private bool ShouldSerializeid() { return idSpecified; }
    /// <summary>
    /// Clears presence through the Specified setter, so id reads back as 0 and is not serialized
    /// afterwards.
    /// </summary>
    private void Resetid() { idSpecified = false; }
    
    private bool? _active;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool active
    {
      // Absent and explicitly false both read as false; only activeSpecified separates them.
      get { return _active ?? default(bool); }
      set { _active = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool activeSpecified
    {
      get { return _active != null; }
      // Setting true on an absent field stores false, so the message then carries an explicit
      // false value.
      set { if (value == (_active == null)) _active = value ? this.active : (bool?)null; }
    }
    private bool ShouldSerializeactive() { return activeSpecified; }
    private void Resetactive() { activeSpecified = false; }
    
    private uint? _targetId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint targetId
    {
      get { return _targetId ?? default(uint); }
      // Assigning 0 still makes targetId present, so a zero target is sent rather than omitted.
      set { _targetId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetIdSpecified
    {
      get { return _targetId != null; }
      set { if (value == (_targetId == null)) _targetId = value ? this.targetId : (uint?)null; }
    }
    private bool ShouldSerializetargetId() { return targetIdSpecified; }
    private void ResettargetId() { targetIdSpecified = false; }
    
    private float? _firePosX;
    /// <summary>
    /// FixedSize writes the float as four raw bytes, so every present coordinate costs the same
    /// whatever its value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"firePosX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float firePosX
    {
      // An unset coordinate reads as 0f, which looks the same as a position at zero unless
      // firePosXSpecified is checked.
      get { return _firePosX ?? default(float); }
      set { _firePosX = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool firePosXSpecified
    {
      get { return _firePosX != null; }
      set { if (value == (_firePosX == null)) _firePosX = value ? this.firePosX : (float?)null; }
    }
    private bool ShouldSerializefirePosX() { return firePosXSpecified; }
    private void ResetfirePosX() { firePosXSpecified = false; }
    
    private float? _firePosY;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"firePosY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float firePosY
    {
      // Presence of X and Y is tracked separately, so one can be sent without the other.
      get { return _firePosY ?? default(float); }
      set { _firePosY = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool firePosYSpecified
    {
      get { return _firePosY != null; }
      set { if (value == (_firePosY == null)) _firePosY = value ? this.firePosY : (float?)null; }
    }
    private bool ShouldSerializefirePosY() { return firePosYSpecified; }
    private void ResetfirePosY() { firePosYSpecified = false; }
    
    private bool? _targetShielded;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"targetShielded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool targetShielded
    {
      // Unset reads as false, the same as an explicit false.
      get { return _targetShielded ?? default(bool); }
      set { _targetShielded = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetShieldedSpecified
    {
      get { return _targetShielded != null; }
      set { if (value == (_targetShielded == null)) _targetShielded = value ? this.targetShielded : (bool?)null; }
    }
    private bool ShouldSerializetargetShielded() { return targetShieldedSpecified; }
    private void ResettargetShielded() { targetShieldedSpecified = false; }
    
    private bool? _shipVsShip;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"shipVsShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool shipVsShip
    {
      get { return _shipVsShip ?? default(bool); }
      set { _shipVsShip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool shipVsShipSpecified
    {
      get { return _shipVsShip != null; }
      set { if (value == (_shipVsShip == null)) _shipVsShip = value ? this.shipVsShip : (bool?)null; }
    }
    private bool ShouldSerializeshipVsShip() { return shipVsShipSpecified; }
    private void ResetshipVsShip() { shipVsShipSpecified = false; }
    
    private bool? _targetIsShip;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"targetIsShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool targetIsShip
    {
      get { return _targetIsShip ?? default(bool); }
      set { _targetIsShip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetIsShipSpecified
    {
      get { return _targetIsShip != null; }
      set { if (value == (_targetIsShip == null)) _targetIsShip = value ? this.targetIsShip : (bool?)null; }
    }
    private bool ShouldSerializetargetIsShip() { return targetIsShipSpecified; }
    private void ResettargetIsShip() { targetIsShipSpecified = false; }
    
    private bool? _maxRangeTargetPos;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"maxRangeTargetPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool maxRangeTargetPos
    {
      get { return _maxRangeTargetPos ?? default(bool); }
      set { _maxRangeTargetPos = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxRangeTargetPosSpecified
    {
      get { return _maxRangeTargetPos != null; }
      set { if (value == (_maxRangeTargetPos == null)) _maxRangeTargetPos = value ? this.maxRangeTargetPos : (bool?)null; }
    }
    private bool ShouldSerializemaxRangeTargetPos() { return maxRangeTargetPosSpecified; }
    private void ResetmaxRangeTargetPos() { maxRangeTargetPosSpecified = false; }

    private float? _maxRange;
    /// <summary>
    /// Tags, not names or declaration order, identify fields on the wire, and this one uses 12
    /// right after tag 9. A new member must take a number that no member here already uses.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"maxRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float maxRange
    {
      get { return _maxRange ?? default(float); }
      set { _maxRange = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxRangeSpecified
    {
      get { return _maxRange != null; }
      set { if (value == (_maxRange == null)) _maxRange = value ? this.maxRange : (float?)null; }
    }
    private bool ShouldSerializemaxRange() { return maxRangeSpecified; }
    private void ResetmaxRange() { maxRangeSpecified = false; }

    private uint? _ownerId;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"ownerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ownerId
    {
      // Unsigned varint like id; an unset owner reads as 0.
      get { return _ownerId ?? default(uint); }
      set { _ownerId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ownerIdSpecified
    {
      get { return _ownerId != null; }
      set { if (value == (_ownerId == null)) _ownerId = value ? this.ownerId : (uint?)null; }
    }
    private bool ShouldSerializeownerId() { return ownerIdSpecified; }
    private void ResetownerId() { ownerIdSpecified = false; }

    private uint? _slotId;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint slotId
    {
      // Unset reads as 0, so slot 0 and "no slot sent" differ only in slotIdSpecified.
      get { return _slotId ?? default(uint); }
      set { _slotId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotIdSpecified
    {
      get { return _slotId != null; }
      set { if (value == (_slotId == null)) _slotId = value ? this.slotId : (uint?)null; }
    }
    private bool ShouldSerializeslotId() { return slotIdSpecified; }
    private void ResetslotId() { slotIdSpecified = false; }

    private string _beamtype;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"beamtype", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string beamtype
    {
      // Reads as an empty string when absent. Assigning null through this setter makes the field
      // absent again, while assigning an empty string keeps it present and writes a zero-length
      // value.
      get { return _beamtype ?? ""; }
      set { _beamtype = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool beamtypeSpecified
    {
      get { return _beamtype != null; }
      // Turning presence on stores this.beamtype, which is an empty string at that point, so an
      // empty string is then sent.
      set { if (value == (_beamtype == null)) _beamtype = value ? this.beamtype : null; }
    }
    private bool ShouldSerializebeamtype() { return beamtypeSpecified; }
    private void Resetbeamtype() { beamtypeSpecified = false; }

    /// <summary>
    /// Stays null until the serializer asks with createIfMissing true, for example when it reads a
    /// tag that has no member here. The stored data is written out again on the next serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. The helper creates the extension lazily in the ref field.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
