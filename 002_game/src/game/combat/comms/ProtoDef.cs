/*
 * Defines protobuf-net message contracts for combat state: ShipState holds a ship's position,
 * rotation, movement status, nested entity state and polygons; StrikersState holds one striker's
 * position, health, fuel, hit and fire status; the client namespace adds a wait-time message and
 * an empty timeout message. Each scalar and string field is kept in a nullable backing field, so
 * the class can tell "never set" apart from a zero or empty value. The public property hides this
 * by returning a default. The matching Specified property and the ShouldSerialize and Reset
 * methods report and clear presence for the serializer. Unknown fields read from the wire are kept
 * in a per-instance extension object, so they survive a read and rewrite.
 */
namespace game.combat.comms {
  /// <summary>
  /// Wire tags run from 1 to 10 and are matched by number, not by declaration order. Renumbering a
  /// member breaks compatibility with data already written by the other side, while renaming the C#
  /// property does not.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ShipState")]
  [global::System.Serializable]
  public class ShipState : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A null backing value means the field was absent when read, or never assigned. Nothing is
    /// written for it on serialization.
    /// </summary>
    private float? _x;
    private float? _y;
    private float? _rotation;
    /// <summary>
    /// Stays null until movement is assigned or read. That lets movementSpecified separate a
    /// missing value from an explicit NONE.
    /// </summary>
    private game.combat.comms.ShipState.MovementStatus? _movement;
    /// <summary>
    /// Nested messages have no Specified pair; a null reference alone marks the field as absent.
    /// </summary>
    private CombatEntityState _entity = null;
    /// <summary>
    /// Created once and never replaced. Readers can enumerate bounds without a null check, and an
    /// empty list writes no tag 9 entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Polygon2DState> _bounds = new global::System.Collections.Generic.List<Polygon2DState>();
    private float? _z;
    /// <summary>
    /// Null means absent; an empty string is a present value. The tag getter maps both to "", so
    /// only tagSpecified tells them apart.
    /// </summary>
    private string _tag;
    private uint? _warpTime;
    private Polygon2DState _collisionPolygon = null;
    /// <summary>
    /// Lazily filled by protobuf-net with fields whose tags this contract does not declare. They
    /// are written back out on serialization instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Encoded on the wire as a varint of the listed numeric values. A value outside 0–5 from
    /// another peer still fits in the enum type, but matches none of these names.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MovementStatus")]
    public enum MovementStatus
    {
            
      /// <summary>
      /// NONE is also what the movement getter returns when the field is absent.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MOVING", Value=1)]
      MOVING = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SLIDING", Value=2)]
      SLIDING = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STUCK", Value=3)]
      STUCK = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BORDER_COLLISION", Value=4)]
      BORDER_COLLISION = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WARPING", Value=5)]
      WARPING = 5
    }
    
    /// <summary>
    /// Written length-prefixed under tag 1 when not null. The DefaultValue(null) attribute is
    /// metadata; the omission comes from the null reference.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CombatEntityState entity
    {
      get { return _entity; }
      set { _entity = value; }
    }
    /// <summary>
    /// FixedSize writes every float as exactly four little-endian bytes after a one-byte key. For
    /// tag 2 the key is (2 &lt;&lt; 3) | 5 = 0x15, so a present x always costs five bytes, even
    /// when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      // Returns 0 when absent, so callers cannot tell a missing x from a real 0 without checking
      // xSpecified.
      get { return _x ?? default(float); }
      set { _x = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property grids.
    /// Only the value property shows there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool xSpecified
    {
      get { return this._x != null; }
      // Acts only when the requested state differs from the current one. Example: with _x null,
      // setting true stores this.x, which is 0, so x becomes present with value 0. With _x = 3.5,
      // setting true leaves 3.5 in place, and setting false clears it to null.
      set { if (value == (this._x == null)) this._x = value ? this.x : (float?)null; }
    }
    /// <summary>
    /// protobuf-net finds these private methods by the ShouldSerialize and Reset naming pattern.
    /// The first one omits x from output when absent; Reset returns x to the absent state.
    /// </summary>
    private bool ShouldSerializex() { return this.xSpecified; }
    private void Resetx() { this.xSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y
    {
      get { return _y ?? default(float); }
      set { _y = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ySpecified
    {
      get { return this._y != null; }
      set { if (value == (this._y == null)) this._y = value ? this.y : (float?)null; }
    }
    private bool ShouldSerializey() { return this.ySpecified; }
    private void Resety() { this.ySpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float rotation
    {
      get { return _rotation ?? default(float); }
      set { _rotation = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rotationSpecified
    {
      get { return this._rotation != null; }
      set { if (value == (this._rotation == null)) this._rotation = value ? this.rotation : (float?)null; }
    }
    private bool ShouldSerializerotation() { return this.rotationSpecified; }
    private void Resetrotation() { this.rotationSpecified = false; }
    
    /// <summary>
    /// TwosComplement on an enum writes the plain numeric value as a varint. For example, WARPING
    /// (5) takes one byte after the key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"movement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public game.combat.comms.ShipState.MovementStatus movement
    {
      // An absent movement reads as NONE, the same as an explicit NONE.
      get { return _movement ?? game.combat.comms.ShipState.MovementStatus.NONE; }
      set { _movement = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool movementSpecified
    {
      get { return this._movement != null; }
      set { if (value == (this._movement == null)) this._movement = value ? this.movement : (MovementStatus?)null; }
    }
    private bool ShouldSerializemovement() { return this.movementSpecified; }
    private void Resetmovement() { this.movementSpecified = false; }
    
    /// <summary>
    /// Declared between tags 5 and 6, but written under tag 9 by number. Each polygon goes out as
    /// its own tag 9 entry, and the list has no presence flag beyond being empty or not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"bounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Polygon2DState> bounds
    {
      // There is no setter, so deserialization adds items to this existing list. Reading into an
      // instance that already holds polygons appends to them rather than replacing them.
      get { return _bounds; }
    }
    
    /// <summary>
    /// Tag 6 follows tag 5 on the wire even though bounds (tag 9) is declared before it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float z
    {
      get { return _z ?? default(float); }
      set { _z = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zSpecified
    {
      get { return this._z != null; }
      set { if (value == (this._z == null)) this._z = value ? this.z : (float?)null; }
    }
    private bool ShouldSerializez() { return this.zSpecified; }
    private void Resetz() { this.zSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tag
    {
      // Never returns null, so callers can use the result directly. Assigning null through the
      // setter makes the field absent again.
      get { return _tag ?? ""; }
      set { _tag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tagSpecified
    {
      get { return this._tag != null; }
      // Setting true while absent stores this.tag, which is "" at that moment, so the field
      // becomes present as an empty string. Setting false discards the current text.
      set { if (value == (this._tag == null)) this._tag = value ? this.tag : null; }
    }
    private bool ShouldSerializetag() { return this.tagSpecified; }
    private void Resettag() { this.tagSpecified = false; }
    
    /// <summary>
    /// Written as an unsigned varint. For example, 300 encodes as the two bytes 0xAC 0x02, and the
    /// largest uint takes five bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"warpTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint warpTime
    {
      get { return _warpTime ?? default(uint); }
      set { _warpTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool warpTimeSpecified
    {
      get { return this._warpTime != null; }
      set { if (value == (this._warpTime == null)) this._warpTime = value ? this.warpTime : (uint?)null; }
    }
    private bool ShouldSerializewarpTime() { return this.warpTimeSpecified; }
    private void ResetwarpTime() { this.warpTimeSpecified = false; }
    
    /// <summary>
    /// Tag 10 is a single nested polygon, separate from the repeated bounds list; null writes
    /// nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"collisionPolygon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Polygon2DState collisionPolygon
    {
      get { return _collisionPolygon; }
      set { _collisionPolygon = value; }
    }
    
    /// <summary>
    /// Explicit interface implementation, so the method is reachable only through an IExtensible
    /// reference. It creates the extension store on first use only when createIfMissing is true;
    /// otherwise it returns whatever is already stored, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Declared tags are 1–11 and 15–18. Numbers 12 to 14 are not declared here, so any data under
  /// those tags lands in the extension object rather than in a property.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"StrikersState")]
  [global::System.Serializable]
  public class StrikersState : global::ProtoBuf.IExtensible
  {
    private float? _x;
    private float? _y;
    private uint? _id;
    private bool? _isLanding;
    private float? _health;
    private float? _z;
    /// <summary>
    /// Null until set or read, which keeps an absent hit distinct from an explicit HIT_NONE.
    /// </summary>
    private game.combat.comms.StrikersState.StrikersHitState? _hit;
    private uint? _usageLimit;
    private uint? _targetId;
    private float? _fuel;
    /// <summary>
    /// Reuses the FireStatus enum nested in ComponentState instead of declaring its own, so both
    /// messages share the same numeric values.
    /// </summary>
    private ComponentState.FireStatus? _status;
    private string _strikerstype;
    private uint? _ownerInd;
    private uint? _slotInd;
    private string _slotName;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Sent as a varint of the listed numbers (0–4). HIT_NONE doubles as the value the hit getter
    /// reports when the field is absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"StrikersHitState")]
    public enum StrikersHitState
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"HIT_NONE", Value=0)]
      HIT_NONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HIT_BY_PROJECTILE", Value=1)]
      HIT_BY_PROJECTILE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HIT_FRIENDLY", Value=2)]
      HIT_FRIENDLY = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HIT_AOE_DAMAGE", Value=3)]
      HIT_AOE_DAMAGE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HIT_DEAD", Value=4)]
      HIT_DEAD = 4
    }
    
    /// <summary>
    /// x and y take tags 1 and 2 here, while ShipState uses 2 and 3 for the same names. Tags are
    /// per message and are not shared between the two contracts.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      get { return _x ?? default(float); }
      set { _x = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool xSpecified
    {
      get { return this._x != null; }
      set { if (value == (this._x == null)) this._x = value ? this.x : (float?)null; }
    }
    private bool ShouldSerializex() { return this.xSpecified; }
    private void Resetx() { this.xSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y
    {
      get { return _y ?? default(float); }
      set { _y = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ySpecified
    {
      get { return this._y != null; }
      set { if (value == (this._y == null)) this._y = value ? this.y : (float?)null; }
    }
    private bool ShouldSerializey() { return this.ySpecified; }
    private void Resety() { this.ySpecified = false; }
    
    /// <summary>
    /// The striker's own identifier, as an unsigned varint; an absent id reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id ?? default(uint); }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return this._id != null; }
      set { if (value == (this._id == null)) this._id = value ? this.id : (uint?)null; }
    }
    private bool ShouldSerializeid() { return this.idSpecified; }
    private void Resetid() { this.idSpecified = false; }
    
    /// <summary>
    /// A bool with the Default format is a one-byte varint, 0 or 1. A present false still writes
    /// its key and value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isLanding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isLanding
    {
      get { return _isLanding ?? default(bool); }
      set { _isLanding = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isLandingSpecified
    {
      get { return this._isLanding != null; }
      // Setting isLandingSpecified true on an absent field stores false, because the getter
      // returns false at that point.
      set { if (value == (this._isLanding == null)) this._isLanding = value ? this.isLanding : (bool?)null; }
    }
    private bool ShouldSerializeisLanding() { return this.isLandingSpecified; }
    private void ResetisLanding() { this.isLandingSpecified = false; }
    
    /// <summary>
    /// health and fuel are FixedSize floats, so each present value costs five bytes however small
    /// it is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"health", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float health
    {
      get { return _health ?? default(float); }
      set { _health = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool healthSpecified
    {
      get { return this._health != null; }
      set { if (value == (this._health == null)) this._health = value ? this.health : (float?)null; }
    }
    private bool ShouldSerializehealth() { return this.healthSpecified; }
    private void Resethealth() { this.healthSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float z
    {
      get { return _z ?? default(float); }
      set { _z = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zSpecified
    {
      get { return this._z != null; }
      set { if (value == (this._z == null)) this._z = value ? this.z : (float?)null; }
    }
    private bool ShouldSerializez() { return this.zSpecified; }
    private void Resetz() { this.zSpecified = false; }
    
    /// <summary>
    /// Encoded under tag 7 as a varint. Example: HIT_AOE_DAMAGE goes out as the value 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public game.combat.comms.StrikersState.StrikersHitState hit
    {
      // An absent hit reads as HIT_NONE.
      get { return _hit ?? game.combat.comms.StrikersState.StrikersHitState.HIT_NONE; }
      set { _hit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hitSpecified
    {
      get { return this._hit != null; }
      set { if (value == (this._hit == null)) this._hit = value ? this.hit : (StrikersHitState?)null; }
    }
    private bool ShouldSerializehit() { return this.hitSpecified; }
    private void Resethit() { this.hitSpecified = false; }
    
    /// <summary>
    /// usageLimit and targetId are unsigned varints that read as 0 when absent. Check the Specified
    /// flag before treating 0 as a real limit or target.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"usageLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint usageLimit
    {
      get { return _usageLimit ?? default(uint); }
      set { _usageLimit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool usageLimitSpecified
    {
      get { return this._usageLimit != null; }
      set { if (value == (this._usageLimit == null)) this._usageLimit = value ? this.usageLimit : (uint?)null; }
    }
    private bool ShouldSerializeusageLimit() { return this.usageLimitSpecified; }
    private void ResetusageLimit() { this.usageLimitSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint targetId
    {
      get { return _targetId ?? default(uint); }
      set { _targetId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetIdSpecified
    {
      get { return this._targetId != null; }
      set { if (value == (this._targetId == null)) this._targetId = value ? this.targetId : (uint?)null; }
    }
    private bool ShouldSerializetargetId() { return this.targetIdSpecified; }
    private void ResettargetId() { this.targetIdSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"fuel", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fuel
    {
      get { return _fuel ?? default(float); }
      set { _fuel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fuelSpecified
    {
      get { return this._fuel != null; }
      set { if (value == (this._fuel == null)) this._fuel = value ? this.fuel : (float?)null; }
    }
    private bool ShouldSerializefuel() { return this.fuelSpecified; }
    private void Resetfuel() { this.fuelSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ComponentState.FireStatus status
    {
      // An absent status reads as FS_NONE, taken from the shared ComponentState.FireStatus enum.
      get { return _status ?? ComponentState.FireStatus.FS_NONE; }
      set { _status = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool statusSpecified
    {
      get { return this._status != null; }
      set { if (value == (this._status == null)) this._status = value ? this.status : (ComponentState.FireStatus?)null; }
    }
    private bool ShouldSerializestatus() { return this.statusSpecified; }
    private void Resetstatus() { this.statusSpecified = false; }
    
    /// <summary>
    /// First of the high-numbered tags 15–18. Its getter returns "" when absent, like the other
    /// string members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"strikerstype", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strikerstype
    {
      get { return _strikerstype ?? ""; }
      set { _strikerstype = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strikerstypeSpecified
    {
      get { return this._strikerstype != null; }
      set { if (value == (this._strikerstype == null)) this._strikerstype = value ? this.strikerstype : null; }
    }
    private bool ShouldSerializestrikerstype() { return this.strikerstypeSpecified; }
    private void Resetstrikerstype() { this.strikerstypeSpecified = false; }
    
    /// <summary>
    /// ownerInd and slotInd are unsigned varints that default to 0 when absent, so index 0 and "not
    /// sent" look alike without ownerIndSpecified or slotIndSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"ownerInd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ownerInd
    {
      get { return _ownerInd ?? default(uint); }
      set { _ownerInd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ownerIndSpecified
    {
      get { return this._ownerInd != null; }
      set { if (value == (this._ownerInd == null)) this._ownerInd = value ? this.ownerInd : (uint?)null; }
    }
    private bool ShouldSerializeownerInd() { return this.ownerIndSpecified; }
    private void ResetownerInd() { this.ownerIndSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"slotInd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint slotInd
    {
      get { return _slotInd ?? default(uint); }
      set { _slotInd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotIndSpecified
    {
      get { return this._slotInd != null; }
      set { if (value == (this._slotInd == null)) this._slotInd = value ? this.slotInd : (uint?)null; }
    }
    private bool ShouldSerializeslotInd() { return this.slotIndSpecified; }
    private void ResetslotInd() { this.slotIndSpecified = false; }
    
    /// <summary>
    /// Tag 18 is written as a length-prefixed UTF-8 string only when slotName is non-null. An empty
    /// string is still written, with length 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"slotName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string slotName
    {
      get { return _slotName ?? ""; }
      set { _slotName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotNameSpecified
    {
      get { return this._slotName != null; }
      // Setting slotNameSpecified true while absent stores "", because that is what the getter
      // returns when the backing field is null.
      set { if (value == (this._slotName == null)) this._slotName = value ? this.slotName : null; }
    }
    private bool ShouldSerializeslotName() { return this.slotNameSpecified; }
    private void ResetslotName() { this.slotNameSpecified = false; }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
namespace game.combat.comms.client {
  /// <summary>
  /// Client message carrying one optional unsigned time value under tag 1. It has no other fields,
  /// so an instance with time absent serializes to an empty payload apart from any extension data.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SetWaitTime")]
  [global::System.Serializable]
  public class SetWaitTime : global::ProtoBuf.IExtensible
  {
    private uint? _time;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint time
    {
      // Reads as 0 when the field was not sent. timeSpecified tells an explicit 0 apart from a
      // missing value.
      get { return _time ?? default(uint); }
      set { _time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified
    {
      get { return this._time != null; }
      // Same presence rule as the other Specified setters: switching on from absent stores 0,
      // switching off clears the value, and repeating the current state does nothing.
      set { if (value == (this._time == null)) this._time = value ? this.time : (uint?)null; }
    }
    private bool ShouldSerializetime() { return this.timeSpecified; }
    private void Resettime() { this.timeSpecified = false; }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Declares no fields, so its meaning comes only from its message type. An instance serializes to
  /// zero bytes unless extension data was kept from an earlier read.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"WaitTimeOut")]
  [global::System.Serializable]
  public class WaitTimeOut : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The only member, needed because the class implements IExtensible. Any fields received under
    /// this message name are kept here and written back unchanged.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
