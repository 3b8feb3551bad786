/*
 * Defines protobuf-net message classes for combat state: a per-player snapshot (PlayerState), a
 * spectator entry, a final health entry per ship and an obstacle's placement. Every optional
 * scalar uses the same pattern: a nullable backing field, a property that returns the type default
 * while unset, a Specified flag, and private ShouldSerialize/Reset methods. protobuf-net reads
 * those methods to decide whether to write a field and how to clear it. Repeated fields are
 * readonly lists created with the object, so deserialization appends into them. Each class keeps
 * an extension object so fields without a matching member survive a read and write cycle.
 */
namespace game.combat.comms
{
  /// <summary>
  /// The contract name, not the CLR type name, identifies this message to protobuf. The numeric
  /// tags on its members fix the wire layout, so changing a tag breaks compatibility with already
  /// encoded data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerState")]
  public class PlayerState : global::ProtoBuf.IExtensible
  {
    public PlayerState() {}
    
    /// <summary>
    /// A null backing field means "not present on the wire". This is separate from holding the
    /// type's default value, which the public getters cannot tell apart.
    /// </summary>
    private int? _userid;
    private int? _battleOutcome;
    private uint? _side;
    private uint? _joinCountdownTime;
    private float? _maxHealth;
    private int? _baseLevel;
    private string _playerName;
    private int? _fleetLevel;
    private string _allianceId;
    private string _allianceTag;
    private uint? _avatarId;
    /// <summary>
    /// Nested messages have no Specified flag. Null is their "absent" state, and the
    /// DefaultValue(null) attribute on the property marks null as the value that need not be
    /// written.
    /// </summary>
    private FleetState _fleetstate = null;
    private BaseState _basestate = null;
    /// <summary>
    /// These lists are readonly and assigned here, so the collection properties never return null.
    /// During deserialization, protobuf-net adds items into the existing list instead of replacing
    /// it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProjectileState> _projectilestates = new global::System.Collections.Generic.List<ProjectileState>();
    private readonly global::System.Collections.Generic.List<StrikersState> _strikersstates = new global::System.Collections.Generic.List<StrikersState>();
    private readonly global::System.Collections.Generic.List<BeamState> _beamstates = new global::System.Collections.Generic.List<BeamState>();
    private readonly global::System.Collections.Generic.List<Star> _starstates = new global::System.Collections.Generic.List<Star>();
    private MapMarker _mapMarker = null;
    private readonly global::System.Collections.Generic.List<CombatModifier> _modifiers = new global::System.Collections.Generic.List<CombatModifier>();

    /// <summary>
    /// TwosComplement encodes the int as a plain varint. A negative userid is therefore written as
    /// a ten-byte value, not zigzag encoded.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userid
    {
      // Returns 0 while unset, so callers that must tell "sent as 0" from "not sent" should check
      // useridSpecified.
      get { return _userid ?? default(int); }
      set { _userid = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) hide the flag from XmlSerializer and property grids. Only the
    /// data property is exposed there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get { return _userid != null; }
      set
      {
        // The assignment runs only when the request changes presence. Setting true while null
        // stores the current getter result, which is the default 0. Setting false while a value
        // exists stores null. For example, with _userid null, useridSpecified = true makes _userid
        // 0. Setting it true again keeps whatever value it already holds.
        if (value == (_userid == null))
          _userid = value
            ? (int?) userid
            : null;
      }
    }
    /// <summary>
    /// protobuf-net calls this to decide whether to emit tag 1. An unset field produces no bytes at
    /// all, while an explicit 0 is still written.
    /// </summary>
    private bool ShouldSerializeuserid() { return useridSpecified; }
    /// <summary>
    /// Clearing goes through the Specified setter, so Reset leaves the field null rather than zero.
    /// </summary>
    private void Resetuserid() { useridSpecified = false; }

    /// <summary>
    /// Tags 2 and 3 carry nested messages. Leaving either null omits it from the encoded output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fleetstate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FleetState fleetstate
    {
      get { return _fleetstate; }
      set { _fleetstate = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"basestate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BaseState basestate
    {
      get { return _basestate; }
      set { _basestate = value; }
    }
    /// <summary>
    /// No IsRequired here: a repeated field is written once per element, and an empty list writes
    /// nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"projectilestates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProjectileState> projectilestates
    {
      get { return _projectilestates; }
    }
  

    [global::ProtoBuf.ProtoMember(5, Name=@"strikersstates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StrikersState> strikersstates
    {
      get { return _strikersstates; }
    }
  

    [global::ProtoBuf.ProtoMember(6, Name=@"beamstates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BeamState> beamstates
    {
      get { return _beamstates; }
    }
  

    [global::ProtoBuf.ProtoMember(7, Name=@"starstates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Star> starstates
    {
      get { return _starstates; }
    }
  
    /// <summary>
    /// Same nullable pattern as userid. The outcome is read as 0 when absent, which only
    /// battleOutcomeSpecified can distinguish from a sent 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"battleOutcome", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battleOutcome
    {
      get { return _battleOutcome ?? default(int); }
      set { _battleOutcome = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleOutcomeSpecified
    {
      get { return _battleOutcome != null; }
      set
      {
        if (value == (_battleOutcome == null))
          _battleOutcome = value
            ? (int?) battleOutcome
            : null;
      }
    }
    private bool ShouldSerializebattleOutcome() { return battleOutcomeSpecified; }
    private void ResetbattleOutcome() { battleOutcomeSpecified = false; }

    /// <summary>
    /// The uint is varint encoded. Values up to 127 fit in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"side", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint side
    {
      get { return _side ?? default(uint); }
      set { _side = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sideSpecified
    {
      get { return _side != null; }
      set
      {
        // Setting sideSpecified true on an unset side stores 0u. Setting it false discards any
        // stored side.
        if (value == (_side == null))
          _side = value
            ? (uint?) side
            : null;
      }
    }
    private bool ShouldSerializeside() { return sideSpecified; }
    private void Resetside() { sideSpecified = false; }

    /// <summary>
    /// Like side, an unset countdown reads as 0. Consult joinCountdownTimeSpecified before treating
    /// 0 as meaningful.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"joinCountdownTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint joinCountdownTime
    {
      get { return _joinCountdownTime ?? default(uint); }
      set { _joinCountdownTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool joinCountdownTimeSpecified
    {
      get { return _joinCountdownTime != null; }
      set
      {
        if (value == (_joinCountdownTime == null))
          _joinCountdownTime = value
            ? (uint?) joinCountdownTime
            : null;
      }
    }
    private bool ShouldSerializejoinCountdownTime() { return joinCountdownTimeSpecified; }
    private void ResetjoinCountdownTime() { joinCountdownTimeSpecified = false; }

    /// <summary>
    /// Tag 12 is not declared in this class. If it appears in incoming data, the value is kept in
    /// the extension object rather than dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mapMarker", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MapMarker mapMarker
    {
      get { return _mapMarker; }
      set { _mapMarker = value; }
    }
    /// <summary>
    /// FixedSize writes the float as four bytes, and its getter returns 0f while unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"maxHealth", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float maxHealth
    {
      get { return _maxHealth ?? default(float); }
      set { _maxHealth = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxHealthSpecified
    {
      get { return _maxHealth != null; }
      set
      {
        // Setting true on an unset maxHealth stores 0f. Setting false returns it to null, so it is
        // no longer written.
        if (value == (_maxHealth == null))
          _maxHealth = value
            ? (float?) maxHealth
            : null;
      }
    }
    private bool ShouldSerializemaxHealth() { return maxHealthSpecified; }
    private void ResetmaxHealth() { maxHealthSpecified = false; }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"baseLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int baseLevel
    {
      get { return _baseLevel ?? default(int); }
      set { _baseLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool baseLevelSpecified
    {
      get { return _baseLevel != null; }
      set
      {
        if (value == (_baseLevel == null))
          _baseLevel = value
            ? (int?) baseLevel
            : null;
      }
    }
    private bool ShouldSerializebaseLevel() { return baseLevelSpecified; }
    private void ResetbaseLevel() { baseLevelSpecified = false; }

    /// <summary>
    /// Strings follow the same presence rule, but "absent" is a null reference instead of a
    /// nullable struct.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerName
    {
      // A null name reads as "". An empty string that was actually sent still reports
      // playerNameSpecified as true.
      get { return _playerName ?? ""; }
      set { _playerName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool playerNameSpecified
    {
      get { return _playerName != null; }
      set
      {
        // Setting true on a null name assigns the getter result "", so the field becomes present
        // but empty. Setting false drops the text.
        if (value == (_playerName == null))
          _playerName = value
            ? playerName
            : null;
      }
    }
    /// <summary>
    /// Assigning null through the playerName setter also makes this return false, so the field is
    /// skipped on write.
    /// </summary>
    private bool ShouldSerializeplayerName() { return playerNameSpecified; }
    private void ResetplayerName() { playerNameSpecified = false; }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"fleetLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fleetLevel
    {
      get { return _fleetLevel ?? default(int); }
      set { _fleetLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fleetLevelSpecified
    {
      get { return _fleetLevel != null; }
      set
      {
        if (value == (_fleetLevel == null))
          _fleetLevel = value
            ? (int?) fleetLevel
            : null;
      }
    }
    private bool ShouldSerializefleetLevel() { return fleetLevelSpecified; }
    private void ResetfleetLevel() { fleetLevelSpecified = false; }

    /// <summary>
    /// allianceId and allianceTag are independent fields. Either can be present without the other,
    /// and each has its own Specified flag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId
    {
      get { return _allianceId ?? ""; }
      set { _allianceId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool allianceIdSpecified
    {
      get { return _allianceId != null; }
      set
      {
        if (value == (_allianceId == null))
          _allianceId = value
            ? allianceId
            : null;
      }
    }
    private bool ShouldSerializeallianceId() { return allianceIdSpecified; }
    private void ResetallianceId() { allianceIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"allianceTag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceTag
    {
      get { return _allianceTag ?? ""; }
      set { _allianceTag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool allianceTagSpecified
    {
      get { return _allianceTag != null; }
      set
      {
        if (value == (_allianceTag == null))
          _allianceTag = value
            ? allianceTag
            : null;
      }
    }
    private bool ShouldSerializeallianceTag() { return allianceTagSpecified; }
    private void ResetallianceTag() { allianceTagSpecified = false; }

    /// <summary>
    /// An unset avatarId reads as 0u. Use avatarIdSpecified to tell that apart from an avatar 0
    /// that was actually sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint avatarId
    {
      get { return _avatarId ?? default(uint); }
      set { _avatarId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool avatarIdSpecified
    {
      get { return _avatarId != null; }
      set
      {
        if (value == (_avatarId == null))
          _avatarId = value
            ? (uint?) avatarId
            : null;
      }
    }
    private bool ShouldSerializeavatarId() { return avatarIdSpecified; }
    private void ResetavatarId() { avatarIdSpecified = false; }

    /// <summary>
    /// Tag 20 follows 19 with no gap. Like the other lists, it is getter-only, so callers fill or
    /// clear it in place.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, Name=@"modifiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CombatModifier> modifiers
    {
      get { return _modifiers; }
    }
  
    /// <summary>
    /// Created lazily by protobuf-net and null until a field without a matching member is read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through the IExtensible interface. When
    /// createIfMissing is true, protobuf-net allocates the store on first use. When it is false,
    /// the method may return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// SpectatorState reuses tag 1 for userid, as PlayerState does. The two are separate messages, so
  /// their tag numbers do not interact.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpectatorState")]
  public class SpectatorState : global::ProtoBuf.IExtensible
  {
    public SpectatorState() {}
    
    private int? _userid;
    /// <summary>
    /// A nullable bool keeps three states: unset, false and true. The public getter collapses unset
    /// into false.
    /// </summary>
    private bool? _connected;
    private string _playername;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userid
    {
      get { return _userid ?? default(int); }
      set { _userid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useridSpecified
    {
      get { return _userid != null; }
      set
      {
        if (value == (_userid == null))
          _userid = value
            ? (int?) userid
            : null;
      }
    }
    private bool ShouldSerializeuserid() { return useridSpecified; }
    private void Resetuserid() { useridSpecified = false; }

    /// <summary>
    /// DataFormat.Default encodes a bool as a one-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"connected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool connected
    {
      get { return _connected ?? default(bool); }
      set { _connected = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool connectedSpecified
    {
      get { return _connected != null; }
      set
      {
        // Setting true on an unset flag stores false, not true. The getter returns false while
        // null, so the field becomes present with value false.
        if (value == (_connected == null))
          _connected = value
            ? (bool?) connected
            : null;
      }
    }
    private bool ShouldSerializeconnected() { return connectedSpecified; }
    private void Resetconnected() { connectedSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playername
    {
      // Returns "" when unset. Check playernameSpecified before treating "" as a name that was
      // actually sent.
      get { return _playername ?? ""; }
      set { _playername = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool playernameSpecified
    {
      get { return _playername != null; }
      set
      {
        if (value == (_playername == null))
          _playername = value
            ? playername
            : null;
      }
    }
    private bool ShouldSerializeplayername() { return playernameSpecified; }
    private void Resetplayername() { playernameSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// FinalShipHealth pairs a ship id with a health value, both optional. A reader gets 0 and 0f for
  /// any part not sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FinalShipHealth")]
  public class FinalShipHealth : global::ProtoBuf.IExtensible
  {
    public FinalShipHealth() {}
    
    private int? _shipId;
    private float? _shipHealth;
    /// <summary>
    /// Without a Specified check, an absent id reads as ship 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shipId
    {
      get { return _shipId ?? default(int); }
      set { _shipId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool shipIdSpecified
    {
      get { return _shipId != null; }
      set
      {
        if (value == (_shipId == null))
          _shipId = value
            ? (int?) shipId
            : null;
      }
    }
    private bool ShouldSerializeshipId() { return shipIdSpecified; }
    private void ResetshipId() { shipIdSpecified = false; }

    /// <summary>
    /// FixedSize stores the float as four little-endian bytes, as IEEE 754 single precision.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shipHealth", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float shipHealth
    {
      get { return _shipHealth ?? default(float); }
      set { _shipHealth = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool shipHealthSpecified
    {
      get { return _shipHealth != null; }
      set
      {
        // Setting shipHealthSpecified true on an unset health stores 0f. Setting it false clears
        // it.
        if (value == (_shipHealth == null))
          _shipHealth = value
            ? (float?) shipHealth
            : null;
      }
    }
    private bool ShouldSerializeshipHealth() { return shipHealthSpecified; }
    private void ResetshipHealth() { shipHealthSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Every member of ObstacleState is optional. An obstacle missing all of them decodes as an empty
  /// type with position, rotation and radius all 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ObstacleState")]
  public class ObstacleState : global::ProtoBuf.IExtensible
  {
    public ObstacleState() {}
    
    private string _type;
    private float? _x;
    private float? _y;
    private float? _rotation;
    private float? _radius;
    /// <summary>
    /// The type is kept as free text. This class neither validates nor restricts its contents.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      // Returns "" while unset, the same as for the other optional strings here.
      get { return _type ?? ""; }
      set { _type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      set
      {
        if (value == (_type == null))
          _type = value
            ? type
            : null;
      }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    /// <summary>
    /// x and y use fixed 32-bit float encoding, so each present coordinate costs a one-byte tag
    /// plus four bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      get { return _x ?? default(float); }
      set { _x = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool xSpecified
    {
      get { return _x != null; }
      set
      {
        // Setting xSpecified true on an unset x stores 0f, which places the coordinate at 0 and
        // marks it for writing.
        if (value == (_x == null))
          _x = value
            ? (float?) x
            : null;
      }
    }
    private bool ShouldSerializex() { return xSpecified; }
    private void Resetx() { xSpecified = false; }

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
      get { return _y != null; }
      set
      {
        if (value == (_y == null))
          _y = value
            ? (float?) y
            : null;
      }
    }
    private bool ShouldSerializey() { return ySpecified; }
    private void Resety() { ySpecified = false; }

    /// <summary>
    /// The rotation units are not set here. The value is stored and sent exactly as given.
    /// </summary>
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
      get { return _rotation != null; }
      set
      {
        if (value == (_rotation == null))
          _rotation = value
            ? (float?) rotation
            : null;
      }
    }
    private bool ShouldSerializerotation() { return rotationSpecified; }
    private void Resetrotation() { rotationSpecified = false; }

    /// <summary>
    /// The radius is not range-checked, so a negative or zero value is encoded as-is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"radius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float radius
    {
      get { return _radius ?? default(float); }
      set { _radius = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool radiusSpecified
    {
      get { return _radius != null; }
      set
      {
        if (value == (_radius == null))
          _radius = value
            ? (float?) radius
            : null;
      }
    }
    private bool ShouldSerializeradius() { return radiusSpecified; }
    private void Resetradius() { radiusSpecified = false; }

    /// <summary>
    /// Unknown tags read into an ObstacleState are kept here and written back out on the next
    /// serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
