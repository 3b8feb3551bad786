/*
 * Defines a protocol-buffer message describing one projectile, serialized with protobuf-net. It
 * carries identity, start and target coordinates, timing, hit outcome and a set of boolean flags.
 * Every field is optional and kept in a nullable backing field, so "never set" stays distinct from
 * "set to the default value". Each field has a value property, a Specified property, and a pair of
 * private ShouldSerialize/Reset methods that protobuf-net finds by name to decide whether the
 * field is written. Fields the reader does not recognise are kept in the extension object.
 */
namespace game.combat.comms {

  /// <summary>
  /// Serializable allows binary formatters, and the ProtoContract name fixes the message name
  /// protobuf-net reports in generated schemas. The wire format itself depends only on the
  /// ProtoMember numbers below, so renumbering any member breaks compatibility with peers built
  /// from the old numbering.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProjectileState")]
  public class ProjectileState : global::ProtoBuf.IExtensible {

    /// <summary>
    /// Null means the field was not received or never assigned. That is the only presence flag for
    /// id; no separate boolean is stored.
    /// </summary>
    private uint? _id;
    /// <summary>
    /// TwosComplement on a uint writes a plain varint, so small ids take one or two bytes and a
    /// value such as 300 takes two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id {
      // An absent id reads as 0, so callers that must tell "no id" from "id 0" have to check
      // idSpecified rather than the value.
      get { return _id ?? default(uint); }
      // Any assignment, including 0, marks the field present, so it will be serialized even though
      // it equals the default.
      set { _id = value; }
    }
    /// <summary>
    /// XmlIgnore keeps this helper out of XML output, and Browsable(false) hides it from property
    /// grids, so only the value property appears in those views.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified {
      get { return _id != null; }
      // Acts only when the requested state differs from the current one. Setting true while null
      // stores the getter's result (0), making the field present with its default. Setting false
      // while present clears it to null. A request that matches the current state changes nothing,
      // so a stored value is never overwritten by setting true again.
      set { if (value == (_id == null)) _id = value ? this.id : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention before writing field 1, and the field is
    /// skipped whenever it returns false.
    /// </summary>
    private bool ShouldSerializeid() { return idSpecified; }
    /// <summary>
    /// protobuf-net uses this by convention to restore the field to its unset state, which here
    /// means null rather than 0.
    /// </summary>
    private void Resetid() { idSpecified = false; }

    private float? _targetX;
    /// <summary>
    /// FixedSize on a float writes a fixed 4-byte value, so each coordinate costs the same whatever
    /// its magnitude.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float targetX {
      // Absent coordinates read as 0f, which is indistinguishable from a real origin coordinate
      // unless targetXSpecified is checked.
      get { return _targetX ?? default(float); }
      set { _targetX = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetXSpecified {
      get { return _targetX != null; }
      // Same toggle rule as the id flag: turning presence on while absent stores 0f, and turning
      // it off discards the stored coordinate.
      set { if (value == (_targetX == null)) _targetX = value ? this.targetX : (float?)null; }
    }
    private bool ShouldSerializetargetX() { return targetXSpecified; }
    private void ResettargetX() { targetXSpecified = false; }

    private float? _targetY;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float targetY {
      get { return _targetY ?? default(float); }
      set { _targetY = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetYSpecified {
      get { return _targetY != null; }
      set { if (value == (_targetY == null)) _targetY = value ? this.targetY : (float?)null; }
    }
    private bool ShouldSerializetargetY() { return targetYSpecified; }
    private void ResettargetY() { targetYSpecified = false; }

    private float? _targetZ;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"targetZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float targetZ {
      get { return _targetZ ?? default(float); }
      set { _targetZ = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetZSpecified {
      get { return _targetZ != null; }
      set { if (value == (_targetZ == null)) _targetZ = value ? this.targetZ : (float?)null; }
    }
    private bool ShouldSerializetargetZ() { return targetZSpecified; }
    private void ResettargetZ() { targetZSpecified = false; }

    /// <summary>
    /// Follows the same nullable-float pattern as the coordinates; when absent it reads as 0f.
    /// </summary>
    private float? _timeToTarget;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"timeToTarget", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float timeToTarget {
      get { return _timeToTarget ?? default(float); }
      set { _timeToTarget = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeToTargetSpecified {
      get { return _timeToTarget != null; }
      set { if (value == (_timeToTarget == null)) _timeToTarget = value ? this.timeToTarget : (float?)null; }
    }
    private bool ShouldSerializetimeToTarget() { return timeToTargetSpecified; }
    private void ResettimeToTarget() { timeToTargetSpecified = false; }

    /// <summary>
    /// The boolean fields from here on use DataFormat.Default, which protobuf-net writes as a
    /// one-byte varint of 0 or 1 when present.
    /// </summary>
    private bool? _targetShielded;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"targetShielded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool targetShielded {
      // An absent flag reads as false. Writing false explicitly still marks it present and sends
      // it on the wire.
      get { return _targetShielded ?? default(bool); }
      set { _targetShielded = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetShieldedSpecified {
      get { return _targetShielded != null; }
      set { if (value == (_targetShielded == null)) _targetShielded = value ? this.targetShielded : (bool?)null; }
    }
    private bool ShouldSerializetargetShielded() { return targetShieldedSpecified; }
    private void ResettargetShielded() { targetShieldedSpecified = false; }

    private bool? _shipVsShip;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"shipVsShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool shipVsShip {
      get { return _shipVsShip ?? default(bool); }
      set { _shipVsShip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool shipVsShipSpecified {
      get { return _shipVsShip != null; }
      set { if (value == (_shipVsShip == null)) _shipVsShip = value ? this.shipVsShip : (bool?)null; }
    }
    private bool ShouldSerializeshipVsShip() { return shipVsShipSpecified; }
    private void ResetshipVsShip() { shipVsShipSpecified = false; }

    private bool? _targetIsShip;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"targetIsShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool targetIsShip {
      get { return _targetIsShip ?? default(bool); }
      set { _targetIsShip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetIsShipSpecified {
      get { return _targetIsShip != null; }
      set { if (value == (_targetIsShip == null)) _targetIsShip = value ? this.targetIsShip : (bool?)null; }
    }
    private bool ShouldSerializetargetIsShip() { return targetIsShipSpecified; }
    private void ResettargetIsShip() { targetIsShipSpecified = false; }

    /// <summary>
    /// A nullable enum lets the message tell "state not sent" from an explicit NONE, although both
    /// read the same through the getter.
    /// </summary>
    private ProjectileState.ExplosionState? _state;
    /// <summary>
    /// Enums are written as varints of their numeric value, so the numbers in ExplosionState below
    /// are what travels on the wire, not the names.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ProjectileState.ExplosionState state {
      // Falls back to NONE instead of default(ExplosionState). Both are 0 here, so the fallback
      // and the first enum member agree.
      get { return _state ?? ProjectileState.ExplosionState.NONE; }
      set { _state = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stateSpecified {
      get { return _state != null; }
      // Turning presence on while absent stores NONE, which makes NONE present and serialized
      // rather than omitted.
      set { if (value == (_state == null)) _state = value ? this.state : (ProjectileState.ExplosionState?)null; }
    }
    private bool ShouldSerializestate() { return stateSpecified; }
    private void Resetstate() { stateSpecified = false; }

    /// <summary>
    /// Uses the same varint and nullable-uint pattern as id. An absent value reads as 0.
    /// </summary>
    private uint? _hitId;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hitId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint hitId {
      get { return _hitId ?? default(uint); }
      set { _hitId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hitIdSpecified {
      get { return _hitId != null; }
      set { if (value == (_hitId == null)) _hitId = value ? this.hitId : (uint?)null; }
    }
    private bool ShouldSerializehitId() { return hitIdSpecified; }
    private void ResethitId() { hitIdSpecified = false; }

    /// <summary>
    /// Stored as a 4-byte float like the coordinates. The code places no range limit on it, so any
    /// float, including negative or NaN values, is carried unchanged.
    /// </summary>
    private float? _progress;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float progress {
      get { return _progress ?? default(float); }
      set { _progress = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool progressSpecified {
      get { return _progress != null; }
      set { if (value == (_progress == null)) _progress = value ? this.progress : (float?)null; }
    }
    private bool ShouldSerializeprogress() { return progressSpecified; }
    private void Resetprogress() { progressSpecified = false; }

    /// <summary>
    /// Field numbers continue in sequence from 11, so the start coordinates sit after the hit
    /// fields on the wire even though they logically precede the target.
    /// </summary>
    private float? _startX;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"startX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float startX {
      get { return _startX ?? default(float); }
      set { _startX = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool startXSpecified {
      get { return _startX != null; }
      set { if (value == (_startX == null)) _startX = value ? this.startX : (float?)null; }
    }
    private bool ShouldSerializestartX() { return startXSpecified; }
    private void ResetstartX() { startXSpecified = false; }

    private float? _startY;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"startY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float startY {
      get { return _startY ?? default(float); }
      set { _startY = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool startYSpecified {
      get { return _startY != null; }
      set { if (value == (_startY == null)) _startY = value ? this.startY : (float?)null; }
    }
    private bool ShouldSerializestartY() { return startYSpecified; }
    private void ResetstartY() { startYSpecified = false; }

    private float? _startZ;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"startZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float startZ {
      get { return _startZ ?? default(float); }
      set { _startZ = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool startZSpecified {
      get { return _startZ != null; }
      set { if (value == (_startZ == null)) _startZ = value ? this.startZ : (float?)null; }
    }
    private bool ShouldSerializestartZ() { return startZSpecified; }
    private void ResetstartZ() { startZSpecified = false; }

    /// <summary>
    /// A reference-type field needs no Nullable wrapper. A null reference itself marks the field as
    /// absent.
    /// </summary>
    private string _projectiletype;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"projectiletype", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string projectiletype {
      // An absent string reads as the empty string, so callers never receive null from this
      // getter.
      get { return _projectiletype ?? ""; }
      // Assigning null clears presence, the same as setting projectiletypeSpecified to false.
      // Assigning "" marks the field present, so an empty string is sent.
      set { _projectiletype = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool projectiletypeSpecified {
      get { return _projectiletype != null; }
      // When turned on while null, this stores the getter's result, the empty string. When turned
      // off, the reference is dropped.
      set { if (value == (_projectiletype == null)) _projectiletype = value ? this.projectiletype : null; }
    }
    private bool ShouldSerializeprojectiletype() { return projectiletypeSpecified; }
    private void Resetprojectiletype() { projectiletypeSpecified = false; }

    /// <summary>
    /// Another optional fixed-size float. It reads as 0f when absent.
    /// </summary>
    private float? _modaoesize;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"modaoesize", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float modaoesize {
      get { return _modaoesize ?? default(float); }
      set { _modaoesize = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modaoesizeSpecified {
      get { return _modaoesize != null; }
      set { if (value == (_modaoesize == null)) _modaoesize = value ? this.modaoesize : (float?)null; }
    }
    private bool ShouldSerializemodaoesize() { return modaoesizeSpecified; }
    private void Resetmodaoesize() { modaoesizeSpecified = false; }

    /// <summary>
    /// Another uint varint field. Zero is both the default and a sendable value, so only
    /// parentProjectileIdSpecified shows whether a parent id was supplied.
    /// </summary>
    private uint? _parentProjectileId;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"parentProjectileId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint parentProjectileId {
      get { return _parentProjectileId ?? default(uint); }
      set { _parentProjectileId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool parentProjectileIdSpecified {
      get { return _parentProjectileId != null; }
      set { if (value == (_parentProjectileId == null)) _parentProjectileId = value ? this.parentProjectileId : (uint?)null; }
    }
    private bool ShouldSerializeparentProjectileId() { return parentProjectileIdSpecified; }
    private void ResetparentProjectileId() { parentProjectileIdSpecified = false; }

    /// <summary>
    /// The boolean flags numbered 18 to 22 share the bool pattern above: false when absent, and one
    /// varint byte each when present.
    /// </summary>
    private bool? _explosion;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"explosion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool explosion {
      get { return _explosion ?? default(bool); }
      set { _explosion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool explosionSpecified {
      get { return _explosion != null; }
      set { if (value == (_explosion == null)) _explosion = value ? this.explosion : (bool?)null; }
    }
    private bool ShouldSerializeexplosion() { return explosionSpecified; }
    private void Resetexplosion() { explosionSpecified = false; }

    /// <summary>
    /// An unsigned varint, so negative counts cannot be represented. The getter yields 0 when the
    /// field is absent.
    /// </summary>
    private uint? _chain;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"chain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint chain {
      get { return _chain ?? default(uint); }
      set { _chain = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool chainSpecified {
      get { return _chain != null; }
      set { if (value == (_chain == null)) _chain = value ? this.chain : (uint?)null; }
    }
    private bool ShouldSerializechain() { return chainSpecified; }
    private void Resetchain() { chainSpecified = false; }

    private bool? _ricochet;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"ricochet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ricochet {
      get { return _ricochet ?? default(bool); }
      set { _ricochet = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ricochetSpecified {
      get { return _ricochet != null; }
      set { if (value == (_ricochet == null)) _ricochet = value ? this.ricochet : (bool?)null; }
    }
    private bool ShouldSerializericochet() { return ricochetSpecified; }
    private void Resetricochet() { ricochetSpecified = false; }

    private bool? _aoeEffect;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"aoeEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool aoeEffect {
      get { return _aoeEffect ?? default(bool); }
      set { _aoeEffect = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool aoeEffectSpecified {
      get { return _aoeEffect != null; }
      set { if (value == (_aoeEffect == null)) _aoeEffect = value ? this.aoeEffect : (bool?)null; }
    }
    private bool ShouldSerializeaoeEffect() { return aoeEffectSpecified; }
    private void ResetaoeEffect() { aoeEffectSpecified = false; }

    private bool? _newDirection;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"newDirection", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool newDirection {
      get { return _newDirection ?? default(bool); }
      set { _newDirection = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool newDirectionSpecified {
      get { return _newDirection != null; }
      set { if (value == (_newDirection == null)) _newDirection = value ? this.newDirection : (bool?)null; }
    }
    private bool ShouldSerializenewDirection() { return newDirectionSpecified; }
    private void ResetnewDirection() { newDirectionSpecified = false; }

    /// <summary>
    /// This holds unrecognised fields read from the wire so that re-serializing the object writes
    /// them back out instead of losing them. It stays null until protobuf-net needs it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net's helper, which creates the extension store on demand when
    /// createIfMissing is true and otherwise may return the current null value.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// This enum is nested inside the message, so its name qualifies as
    /// ProjectileState.ExplosionState in code and in generated schemas.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ExplosionState")]
    public enum ExplosionState
    {
            
      /// <summary>
      /// Zero is the wire default, so a missing state and an explicit NONE both read back as NONE.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HIT", Value=1)]
      HIT = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_DIST", Value=2)]
      MAX_DIST = 2,
            
      /// <summary>
      /// A received number outside 0 to 3 has no named member here, so code that switches on state
      /// needs a default branch.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PIERCING_HIT", Value=3)]
      PIERCING_HIT = 3
    }
  
  }
}
