/*
 * Defines a protobuf contract whose members carry a user id, battle identifiers, a player name,
 * version and mode numbers, and fleet and map ids. protobuf-net encodes and decodes it by the tag
 * number on each member. Presence follows the same pattern as BeamState: a nullable backing field
 * where null means absent, a property that reads absent as the default, and a Specified property
 * plus ShouldSerialize and Reset methods that the serializer uses to skip absent fields. Unknown
 * fields read from the wire are kept in an extension object and written back out.
 */
namespace game.combat.comms.client {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Connect")]
  public partial class Connect : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every field starts absent, so an instance with nothing assigned serializes to an empty
    /// message.
    /// </summary>
    public Connect() {}
    
    /// <summary>
    /// Signed int with TwosComplement: a negative userId such as -1 is written as a ten-byte
    /// varint, while 0 to 127 take one byte.
    /// </summary>
    private int? _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userId
    {
      // Absent reads as 0, the same as a user id explicitly set to 0.
      get { return _userId ?? default(int); }
      set { _userId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool userIdSpecified
    {
      get { return _userId != null; }
      // Setting true on an absent field stores 0 and marks it present; setting false discards the
      // stored value.
      set { if (value == (_userId == null)) _userId = value ? this.userId : (int?)null; }
    }
    private bool ShouldSerializeuserId() { return userIdSpecified; }
    private void ResetuserId() { userIdSpecified = false; }
    
    /// <summary>
    /// battleId and battleUId are separate fields with tags 2 and 3, and each keeps its own
    /// presence.
    /// </summary>
    private string _battleId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string battleId
    {
      // Absent reads as an empty string, so an unset battleId and one set to an empty string look
      // the same here; only battleIdSpecified tells them apart.
      get { return _battleId ?? ""; }
      set { _battleId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleIdSpecified
    {
      get { return _battleId != null; }
      // Setting true on an absent field stores an empty string, so a zero-length value is sent.
      set { if (value == (_battleId == null)) _battleId = value ? this.battleId : null; }
    }
    private bool ShouldSerializebattleId() { return battleIdSpecified; }
    private void ResetbattleId() { battleIdSpecified = false; }
    
    private string _battleUId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleUId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string battleUId
    {
      // Assigning null clears presence, the same as battleUIdSpecified = false.
      get { return _battleUId ?? ""; }
      set { _battleUId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleUIdSpecified
    {
      get { return _battleUId != null; }
      set { if (value == (_battleUId == null)) _battleUId = value ? this.battleUId : null; }
    }
    private bool ShouldSerializebattleUId() { return battleUIdSpecified; }
    private void ResetbattleUId() { battleUIdSpecified = false; }
    
    private bool? _isSpectator;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isSpectator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSpectator
    {
      // An unset isSpectator reads as false, so callers cannot tell "not sent" from "not a
      // spectator" without isSpectatorSpecified.
      get { return _isSpectator ?? default(bool); }
      set { _isSpectator = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isSpectatorSpecified
    {
      get { return _isSpectator != null; }
      set { if (value == (_isSpectator == null)) _isSpectator = value ? this.isSpectator : (bool?)null; }
    }
    private bool ShouldSerializeisSpectator() { return isSpectatorSpecified; }
    private void ResetisSpectator() { isSpectatorSpecified = false; }
    
    private string _playerName;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerName
    {
      // Assigning null makes the name absent, so it is left out of the message rather than sent as
      // empty.
      get { return _playerName ?? ""; }
      set { _playerName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool playerNameSpecified
    {
      get { return _playerName != null; }
      set { if (value == (_playerName == null)) _playerName = value ? this.playerName : null; }
    }
    private bool ShouldSerializeplayerName() { return playerNameSpecified; }
    private void ResetplayerName() { playerNameSpecified = false; }
    
    private uint? _clientVersion;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"clientVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint clientVersion
    {
      // Unsigned varint; an absent version reads as 0.
      get { return _clientVersion ?? default(uint); }
      set { _clientVersion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clientVersionSpecified
    {
      get { return _clientVersion != null; }
      set { if (value == (_clientVersion == null)) _clientVersion = value ? this.clientVersion : (uint?)null; }
    }
    private bool ShouldSerializeclientVersion() { return clientVersionSpecified; }
    private void ResetclientVersion() { clientVersionSpecified = false; }
    
    private uint? _aiMode;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"aiMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint aiMode
    {
      // Reading aiMode alone cannot separate an unsent value from 0.
      get { return _aiMode ?? default(uint); }
      set { _aiMode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool aiModeSpecified
    {
      get { return _aiMode != null; }
      set { if (value == (_aiMode == null)) _aiMode = value ? this.aiMode : (uint?)null; }
    }
    private bool ShouldSerializeaiMode() { return aiModeSpecified; }
    private void ResetaiMode() { aiModeSpecified = false; }
    
    private uint? _devicePlatform;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"devicePlatform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint devicePlatform
    {
      // Presence is set by assignment, not by value, so an explicit 0 is still written.
      get { return _devicePlatform ?? default(uint); }
      set { _devicePlatform = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool devicePlatformSpecified
    {
      get { return _devicePlatform != null; }
      set { if (value == (_devicePlatform == null)) _devicePlatform = value ? this.devicePlatform : (uint?)null; }
    }
    private bool ShouldSerializedevicePlatform() { return devicePlatformSpecified; }
    private void ResetdevicePlatform() { devicePlatformSpecified = false; }
    
    private bool? _enablePvEReplay;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"enablePvEReplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool enablePvEReplay
    {
      // Unset and false read the same, so only enablePvEReplaySpecified shows whether the flag was
      // sent.
      get { return _enablePvEReplay ?? default(bool); }
      set { _enablePvEReplay = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enablePvEReplaySpecified
    {
      get { return _enablePvEReplay != null; }
      set { if (value == (_enablePvEReplay == null)) _enablePvEReplay = value ? this.enablePvEReplay : (bool?)null; }
    }
    private bool ShouldSerializeenablePvEReplay() { return enablePvEReplaySpecified; }
    private void ResetenablePvEReplay() { enablePvEReplaySpecified = false; }
    
    private int? _udp_mode;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"udp_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int udp_mode
    {
      // Signed with TwosComplement, so a negative value costs ten bytes on the wire.
      get { return _udp_mode ?? default(int); }
      set { _udp_mode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool udp_modeSpecified
    {
      get { return _udp_mode != null; }
      set { if (value == (_udp_mode == null)) _udp_mode = value ? this.udp_mode : (int?)null; }
    }
    private bool ShouldSerializeudp_mode() { return udp_modeSpecified; }
    private void Resetudp_mode() { udp_modeSpecified = false; }
    
    private int? _testBattleSide;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"testBattleSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int testBattleSide
    {
      // Signed like udp_mode; absent reads as 0.
      get { return _testBattleSide ?? default(int); }
      set { _testBattleSide = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool testBattleSideSpecified
    {
      get { return _testBattleSide != null; }
      set { if (value == (_testBattleSide == null)) _testBattleSide = value ? this.testBattleSide : (int?)null; }
    }
    private bool ShouldSerializetestBattleSide() { return testBattleSideSpecified; }
    private void ResettestBattleSide() { testBattleSideSpecified = false; }

    private string _encounterId;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"encounterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string encounterId
    {
      // An empty string here may mean absent or an explicit empty value; encounterIdSpecified
      // decides which.
      get { return _encounterId ?? ""; }
      set { _encounterId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encounterIdSpecified
    {
      get { return _encounterId != null; }
      set { if (value == (_encounterId == null)) _encounterId = value ? this.encounterId : null; }
    }
    private bool ShouldSerializeencounterId() { return encounterIdSpecified; }
    private void ResetencounterId() { encounterIdSpecified = false; }

    private uint? _fleetBId;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"fleetBId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint fleetBId
    {
      // Unsigned varint with tag 13; absent reads as 0.
      get { return _fleetBId ?? default(uint); }
      set { _fleetBId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fleetBIdSpecified
    {
      get { return _fleetBId != null; }
      set { if (value == (_fleetBId == null)) _fleetBId = value ? this.fleetBId : (uint?)null; }
    }
    private bool ShouldSerializefleetBId() { return fleetBIdSpecified; }
    private void ResetfleetBId() { fleetBIdSpecified = false; }

    private int? _mapId;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mapId
    {
      // Signed varint with tag 14; a negative map id is written as ten bytes.
      get { return _mapId ?? default(int); }
      set { _mapId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mapIdSpecified
    {
      get { return _mapId != null; }
      set { if (value == (_mapId == null)) _mapId = value ? this.mapId : (int?)null; }
    }
    /// <summary>
    /// The serializer calls this before writing tag 14; false leaves mapId out of the message.
    /// </summary>
    private bool ShouldSerializemapId() { return mapIdSpecified; }
    private void ResetmapId() { mapIdSpecified = false; }

    /// <summary>
    /// Null until the serializer needs to store an unknown field; after that it keeps those fields
    /// for round-tripping.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Reachable only through an IExtensible reference; the helper creates the object lazily when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
