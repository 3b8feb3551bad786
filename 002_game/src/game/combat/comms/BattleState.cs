/*
 * Holds one battle snapshot as a protocol-buffer message that protobuf-net reads and writes. It
 * carries timing values, flags, map and geometry figures, lists of player, spectator, cloud and
 * obstacle states, and optional nested messages for ping, connection and UDP setup. Each scalar
 * sits in a nullable backing field, so an absent field can be told apart from one set to its
 * default. A paired Specified property exposes that presence, and the private ShouldSerialize and
 * Reset methods let the serializer skip absent fields and clear them. Lists are created once and
 * handed out by reference, and unknown fields are kept in an extension object so they survive a
 * read and a re-write.
 */
namespace game.combat.comms {
  /// <summary>
  /// Field numbers, not member names or declaration order, identify each value on the wire.
  /// Renaming a member keeps compatibility, but changing a number does not. Numbers 11, 16 and 19
  /// are not claimed by any member here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleState")]
  public class BattleState : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Null means the field was absent from the decoded message or was never assigned. This is what
    /// lets time be left out of the output instead of always being written.
    /// </summary>
    private uint? _time;
    /// <summary>
    /// TwosComplement writes the uint as a plain varint, so small values take fewer bytes; for
    /// example, 300 takes two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint time
    {
      // An unset value reads as 0, so 0 and absent look the same through this property; check
      // timeSpecified to tell them apart.
      get { return _time ?? default(uint); }
      // Any assignment, including 0, marks the field present and causes it to be written.
      set { _time = value; }
    }
    /// <summary>
    /// XmlIgnore keeps XML serializers from writing this flag as its own element, and
    /// Browsable(false) hides it from designer property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified
    {
      get { return this._time != null; }
      // This acts only when the requested presence differs from the current one. Setting true on
      // an absent field stores the getter's 0, making it present with value 0. Setting false on a
      // present field drops it back to null. Asking for the state it already has changes nothing;
      // for example, setting true when time is 42 keeps 42.
      set { if (value == (this._time == null)) this._time = value ? this.time : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds this by naming convention and skips member 1 when it returns false, so an
    /// unset time produces no bytes at all.
    /// </summary>
    private bool ShouldSerializetime() { return this.timeSpecified; }
    /// <summary>
    /// Also found by naming convention. Clearing goes through timeSpecified, so the field returns
    /// to null rather than to 0.
    /// </summary>
    private void Resettime() { this.timeSpecified = false; }

    private bool? _isfullstate;
    /// <summary>
    /// Bools use the default varint encoding, with true as 1 and false as 0. An absent field reads
    /// as false, just like an explicit false, unless isfullstateSpecified is checked.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isfullstate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isfullstate
    {
      get { return _isfullstate ?? default(bool); }
      set { _isfullstate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isfullstateSpecified
    {
      get { return this._isfullstate != null; }
      // This is the same presence toggle as timeSpecified: turning it on for an absent field
      // stores false.
      set { if (value == (this._isfullstate == null)) this._isfullstate = value ? this.isfullstate : (bool?)null; }
    }
    private bool ShouldSerializeisfullstate() { return this.isfullstateSpecified; }
    private void Resetisfullstate() { this.isfullstateSpecified = false; }

    /// <summary>
    /// The list is readonly and has no setter, so one instance lives as long as the message.
    /// protobuf-net adds decoded elements to it, so merging into an already filled instance appends
    /// to what is there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerState> _playerstates = new global::System.Collections.Generic.List<PlayerState>();
    /// <summary>
    /// This is a repeated field with no presence flag. An empty list writes nothing, and element
    /// order is kept on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"playerstates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerState> playerstates
    {
      get { return _playerstates; }
    }

    private uint? _countdownTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"countdownTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint countdownTime
    {
      // An absent countdown reads as 0; countdownTimeSpecified is the only way to know whether a
      // value was actually supplied.
      get { return _countdownTime ?? default(uint); }
      set { _countdownTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countdownTimeSpecified
    {
      get { return this._countdownTime != null; }
      set { if (value == (this._countdownTime == null)) this._countdownTime = value ? this.countdownTime : (uint?)null; }
    }
    private bool ShouldSerializecountdownTime() { return this.countdownTimeSpecified; }
    private void ResetcountdownTime() { this.countdownTimeSpecified = false; }

    private uint? _battleTime;
    /// <summary>
    /// ProtoMemberAttribute is the same attribute as ProtoMember written with its full class name,
    /// and both forms behave alike.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"battleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint battleTime
    {
      get { return _battleTime ?? default(uint); }
      set { _battleTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleTimeSpecified
    {
      get { return this._battleTime != null; }
      set { if (value == (this._battleTime == null)) this._battleTime = value ? this.battleTime : (uint?)null; }
    }
    private bool ShouldSerializebattleTime() { return this.battleTimeSpecified; }
    private void ResetbattleTime() { this.battleTimeSpecified = false; }

    private uint? _battleDuration;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"battleDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint battleDuration
    {
      get { return _battleDuration ?? default(uint); }
      set { _battleDuration = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleDurationSpecified
    {
      get { return this._battleDuration != null; }
      // Setting this true on an absent duration makes it present with value 0. That 0 is then
      // serialized, unlike leaving the field unset.
      set { if (value == (this._battleDuration == null)) this._battleDuration = value ? this.battleDuration : (uint?)null; }
    }
    private bool ShouldSerializebattleDuration() { return this.battleDurationSpecified; }
    private void ResetbattleDuration() { this.battleDurationSpecified = false; }

    private float? _shipsWeightedAverageX;
    /// <summary>
    /// FixedSize writes each float as four bytes regardless of value, so unlike the varint fields
    /// every present float costs the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"shipsWeightedAverageX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float shipsWeightedAverageX
    {
      // An absent value reads as 0.0f, so a real coordinate of zero can only be told from a
      // missing one through shipsWeightedAverageXSpecified.
      get { return _shipsWeightedAverageX ?? default(float); }
      set { _shipsWeightedAverageX = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool shipsWeightedAverageXSpecified
    {
      get { return this._shipsWeightedAverageX != null; }
      set { if (value == (this._shipsWeightedAverageX == null)) this._shipsWeightedAverageX = value ? this.shipsWeightedAverageX : (float?)null; }
    }
    private bool ShouldSerializeshipsWeightedAverageX() { return this.shipsWeightedAverageXSpecified; }
    private void ResetshipsWeightedAverageX() { this.shipsWeightedAverageXSpecified = false; }

    private float? _shipsWeightedAverageY;
    /// <summary>
    /// The X and Y values carry separate presence flags, so one can be present while the other is
    /// absent. Readers pairing them as a point should check both flags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shipsWeightedAverageY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float shipsWeightedAverageY
    {
      get { return _shipsWeightedAverageY ?? default(float); }
      set { _shipsWeightedAverageY = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool shipsWeightedAverageYSpecified
    {
      get { return this._shipsWeightedAverageY != null; }
      set { if (value == (this._shipsWeightedAverageY == null)) this._shipsWeightedAverageY = value ? this.shipsWeightedAverageY : (float?)null; }
    }
    private bool ShouldSerializeshipsWeightedAverageY() { return this.shipsWeightedAverageYSpecified; }
    private void ResetshipsWeightedAverageY() { this.shipsWeightedAverageYSpecified = false; }

    private float? _escapeRadius;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"escapeRadius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float escapeRadius
    {
      get { return _escapeRadius ?? default(float); }
      set { _escapeRadius = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool escapeRadiusSpecified
    {
      get { return this._escapeRadius != null; }
      // Turning presence on for an absent radius stores 0.0f, which is then written as four bytes.
      set { if (value == (this._escapeRadius == null)) this._escapeRadius = value ? this.escapeRadius : (float?)null; }
    }
    private bool ShouldSerializeescapeRadius() { return this.escapeRadiusSpecified; }
    private void ResetescapeRadius() { this.escapeRadiusSpecified = false; }

    private int? _mapId;
    /// <summary>
    /// A signed int encoded as TwosComplement is a plain varint. A negative mapId is therefore
    /// sign-extended and takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mapId
    {
      get { return _mapId ?? default(int); }
      set { _mapId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mapIdSpecified
    {
      get { return this._mapId != null; }
      set { if (value == (this._mapId == null)) this._mapId = value ? this.mapId : (int?)null; }
    }
    private bool ShouldSerializemapId() { return this.mapIdSpecified; }
    private void ResetmapId() { this.mapIdSpecified = false; }

    private string _battleLog;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"battleLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string battleLog
    {
      // The getter returns an empty string instead of null, so callers never see null here;
      // presence is still tracked through battleLogSpecified.
      get { return _battleLog ?? ""; }
      set { _battleLog = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleLogSpecified
    {
      get { return this._battleLog != null; }
      // Turning presence on for an absent log stores the empty string from the getter, so the
      // field is then written with zero length.
      set { if (value == (this._battleLog == null)) this._battleLog = value ? this.battleLog : null; }
    }
    private bool ShouldSerializebattleLog() { return this.battleLogSpecified; }
    private void ResetbattleLog() { this.battleLogSpecified = false; }

    /// <summary>
    /// This nested message has no Specified pair: null means absent and is not written, which
    /// DefaultValue(null) states to the serializer.
    /// </summary>
    private PingPong _pingResponse = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"pingResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PingPong pingResponse
    {
      get { return _pingResponse; }
      set { _pingResponse = value; }
    }

    private BattleConnection _battleConnection = null;
    /// <summary>
    /// As with pingResponse, assigning null removes this sub-message from the output; a non-null
    /// value is written as a length-prefixed nested message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"battleConnection", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleConnection battleConnection
    {
      get { return _battleConnection; }
      set { _battleConnection = value; }
    }

    /// <summary>
    /// This behaves like playerstates: there is no setter, so callers clear and refill the list in
    /// place, and an empty list is omitted from the output.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SpectatorState> _spectatorstates = new global::System.Collections.Generic.List<SpectatorState>();
    [global::ProtoBuf.ProtoMember(15, Name=@"spectatorstates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SpectatorState> spectatorstates
    {
      get { return _spectatorstates; }
    }

    private uint? _version;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint version
    {
      // Like the other uints, an unset version reads as 0; a receiver that must know whether the
      // sender supplied one has to read versionSpecified.
      get { return _version ?? default(uint); }
      set { _version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified
    {
      get { return this._version != null; }
      set { if (value == (this._version == null)) this._version = value ? this.version : (uint?)null; }
    }
    private bool ShouldSerializeversion() { return this.versionSpecified; }
    private void Resetversion() { this.versionSpecified = false; }

    private float? _battleRadius;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"battleRadius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float battleRadius
    {
      // An absent radius reads as 0.0f, which callers cannot tell from a real zero without
      // battleRadiusSpecified.
      get { return _battleRadius ?? default(float); }
      set { _battleRadius = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleRadiusSpecified
    {
      get { return this._battleRadius != null; }
      set { if (value == (this._battleRadius == null)) this._battleRadius = value ? this.battleRadius : (float?)null; }
    }
    private bool ShouldSerializebattleRadius() { return this.battleRadiusSpecified; }
    private void ResetbattleRadius() { this.battleRadiusSpecified = false; }

    /// <summary>
    /// Each entry is written as its own length-prefixed Polygon2DState message. The list cannot be
    /// replaced, only cleared and refilled.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Polygon2DState> _clouds = new global::System.Collections.Generic.List<Polygon2DState>();
    [global::ProtoBuf.ProtoMember(20, Name=@"clouds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Polygon2DState> clouds
    {
      get { return _clouds; }
    }

    /// <summary>
    /// Obstacles follow the same in-place list rules as clouds and playerstates.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ObstacleState> _obstacles = new global::System.Collections.Generic.List<ObstacleState>();
    [global::ProtoBuf.ProtoMember(21, Name=@"obstacles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ObstacleState> obstacles
    {
      get { return _obstacles; }
    }

    private UDPhandshake _udp = null;
    /// <summary>
    /// Like the other nested messages, this is written only when non-null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"udp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UDPhandshake udp
    {
      get { return _udp; }
      set { _udp = value; }
    }

    private int? _frameNum;
    [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"frameNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int frameNum
    {
      // Because this is signed, a negative frame number is allowed and encoded sign-extended as
      // ten bytes. An absent value reads as 0.
      get { return _frameNum ?? default(int); }
      set { _frameNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool frameNumSpecified
    {
      get { return this._frameNum != null; }
      set { if (value == (this._frameNum == null)) this._frameNum = value ? this.frameNum : (int?)null; }
    }
    private bool ShouldSerializeframeNum() { return this.frameNumSpecified; }
    private void ResetframeNum() { this.frameNumSpecified = false; }

    private uint? _serverTime;
    [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"serverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint serverTime
    {
      // This is a separate field from time (number 1), and each carries its own presence flag, so
      // either may be sent without the other.
      get { return _serverTime ?? default(uint); }
      set { _serverTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool serverTimeSpecified
    {
      get { return this._serverTime != null; }
      set { if (value == (this._serverTime == null)) this._serverTime = value ? this.serverTime : (uint?)null; }
    }
    private bool ShouldSerializeserverTime() { return this.serverTimeSpecified; }
    private void ResetserverTime() { this.serverTimeSpecified = false; }

    private bool? _battleEnd;
    [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"battleEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool battleEnd
    {
      // Flags read as false when absent; battleEndSpecified separates a sender that reported false
      // from one that left the field out.
      get { return _battleEnd ?? default(bool); }
      set { _battleEnd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleEndSpecified
    {
      get { return this._battleEnd != null; }
      set { if (value == (this._battleEnd == null)) this._battleEnd = value ? this.battleEnd : (bool?)null; }
    }
    private bool ShouldSerializebattleEnd() { return this.battleEndSpecified; }
    private void ResetbattleEnd() { this.battleEndSpecified = false; }

    private bool? _battleLeave;
    [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"battleLeave", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool battleLeave
    {
      // This follows the same presence rules as battleEnd.
      get { return _battleLeave ?? default(bool); }
      set { _battleLeave = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleLeaveSpecified
    {
      get { return this._battleLeave != null; }
      set { if (value == (this._battleLeave == null)) this._battleLeave = value ? this.battleLeave : (bool?)null; }
    }
    private bool ShouldSerializebattleLeave() { return this.battleLeaveSpecified; }
    private void ResetbattleLeave() { this.battleLeaveSpecified = false; }

    private bool? _isFvF;
    /// <summary>
    /// Each of the three flags from here to field 29 is independent on the wire. Nothing in this
    /// class stops more than one of them being true at once.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name=@"isFvF", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isFvF
    {
      get { return _isFvF ?? default(bool); }
      set { _isFvF = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isFvFSpecified
    {
      get { return this._isFvF != null; }
      set { if (value == (this._isFvF == null)) this._isFvF = value ? this.isFvF : (bool?)null; }
    }
    private bool ShouldSerializeisFvF() { return this.isFvFSpecified; }
    private void ResetisFvF() { this.isFvFSpecified = false; }

    private bool? _isFvB;
    [global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name=@"isFvB", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isFvB
    {
      get { return _isFvB ?? default(bool); }
      set { _isFvB = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isFvBSpecified
    {
      get { return this._isFvB != null; }
      set { if (value == (this._isFvB == null)) this._isFvB = value ? this.isFvB : (bool?)null; }
    }
    private bool ShouldSerializeisFvB() { return this.isFvBSpecified; }
    private void ResetisFvB() { this.isFvBSpecified = false; }

    private bool? _isBaseEncounter;
    [global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name=@"isBaseEncounter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isBaseEncounter
    {
      get { return _isBaseEncounter ?? default(bool); }
      set { _isBaseEncounter = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isBaseEncounterSpecified
    {
      get { return this._isBaseEncounter != null; }
      set { if (value == (this._isBaseEncounter == null)) this._isBaseEncounter = value ? this.isBaseEncounter : (bool?)null; }
    }
    private bool ShouldSerializeisBaseEncounter() { return this.isBaseEncounterSpecified; }
    private void ResetisBaseEncounter() { this.isBaseEncounterSpecified = false; }

    /// <summary>
    /// This holds fields whose numbers this class does not declare, so a message from a sender with
    /// extra fields can be read and written again without losing them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The serializer passes true when it needs somewhere to store unknown fields and false when it
    /// only reads them. The helper assigns the object through the ref parameter, so later calls
    /// reuse the same instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
