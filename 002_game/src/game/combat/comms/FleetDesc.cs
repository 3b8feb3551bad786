/*
 * Carries a fleet's ids, a repeated list of ShipDesc messages, float values, bool flags, map
 * coordinates and several strings as one protobuf message under field numbers 1 to 27. Every
 * scalar and string sits in a nullable field, so each can be absent, zero or set. Three members
 * work together per field: the getter returns the type's default when the field is absent, the
 * Specified property reports and toggles presence, and the ShouldSerialize method lets
 * protobuf-net skip absent fields when writing. Fields missing from the input stay null after
 * reading, so only the Specified flags tell a sent zero or empty string from a missing one.
 */
namespace game.combat.comms {
  using System;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FleetDesc")]
  public class FleetDesc : global::ProtoBuf.IExtensible {
    public FleetDesc() {}
    
    /// <summary>
    /// Null marks ownerID as absent; any assignment through the property, 0 included, makes it
    /// present.
    /// </summary>
    private uint? _ownerID;
    /// <summary>
    /// The field number is all the wire carries, so changing one makes this class misread messages
    /// written with the current numbering; Name only labels the field and is not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ownerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ownerID
    {
      // An absent ownerID reads as 0, the same as a sent 0, so presence has to come from
      // ownerIDSpecified.
      get { return _ownerID ?? default(uint); }
      set { _ownerID = value; }
    }
    /// <summary>
    /// XmlIgnore keeps the flag itself out of XML output, and Browsable(false) hides it from
    /// property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ownerIDSpecified
    {
      get { return _ownerID != null; }
      // The test is true only when the request differs from the current state. With _ownerID null,
      // setting true stores this.ownerID, which is 0, so the field becomes present as 0; setting
      // false on a stored 7 nulls it; setting true on a stored 7 keeps 7.
      set { if (value == (_ownerID == null)) _ownerID = value ? this.ownerID : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by name and writes field 1 only when it returns true.
    /// </summary>
    private bool ShouldSerializeownerID() { return ownerIDSpecified; }
    /// <summary>
    /// Follows the Reset naming pattern and returns ownerID to absent, not to a stored 0.
    /// </summary>
    private void ResetownerID() { ownerIDSpecified = false; }

    /// <summary>
    /// externId and externBId follow the ownerID pattern: unsigned, plain varint, written only when
    /// set.
    /// </summary>
    private uint? _externId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"externId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint externId
    {
      // Reading a message without field 2 leaves externId at 0 and externIdSpecified false.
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

    /// <summary>
    /// Readonly with no setter, so the list is never null; reading appends ShipDesc entries to it
    /// rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShipDesc> _ships = new global::System.Collections.Generic.List<ShipDesc>();
    /// <summary>
    /// Each ShipDesc goes out as its own length-prefixed entry under field 4, in list order; an
    /// empty list writes nothing, and there is no Specified flag for it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"ships", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShipDesc> ships
    {
      get { return _ships; }
    }

    /// <summary>
    /// FixedSize gives health a four-byte encoding whatever its value; an unset health reads as 0
    /// but is not written.
    /// </summary>
    private float? _health;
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
      get { return _health != null; }
      set { if (value == (_health == null)) _health = value ? this.health : (float?)null; }
    }
    private bool ShouldSerializehealth() { return healthSpecified; }
    private void Resethealth() { healthSpecified = false; }

    /// <summary>
    /// baseInd is unsigned: values up to 127 take one varint byte, and 128 takes two.
    /// </summary>
    private uint? _baseInd;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"baseInd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint baseInd
    {
      get { return _baseInd ?? default(uint); }
      set { _baseInd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool baseIndSpecified
    {
      get { return _baseInd != null; }
      set { if (value == (_baseInd == null)) _baseInd = value ? this.baseInd : (uint?)null; }
    }
    private bool ShouldSerializebaseInd() { return baseIndSpecified; }
    private void ResetbaseInd() { baseIndSpecified = false; }

    /// <summary>
    /// isAI is written as varint 0 or 1 when present, so a set false still costs two bytes together
    /// with its tag.
    /// </summary>
    private bool? _isAI;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isAI", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isAI
    {
      get { return _isAI ?? default(bool); }
      set { _isAI = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isAISpecified
    {
      get { return _isAI != null; }
      // Like the other flags, this setter only changes presence; with isAI already true, setting
      // the flag true keeps true.
      set { if (value == (_isAI == null)) _isAI = value ? this.isAI : (bool?)null; }
    }
    private bool ShouldSerializeisAI() { return isAISpecified; }
    private void ResetisAI() { isAISpecified = false; }

    /// <summary>
    /// posx and posy are unsigned plain varints, unlike Coord's zigzag x and y.
    /// </summary>
    private uint? _posx;
    /// <summary>
    /// posx = 300 is sent as two varint bytes, and because the field is unsigned no negative
    /// position can be stored here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"posx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint posx
    {
      get { return _posx ?? default(uint); }
      set { _posx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool posxSpecified
    {
      get { return _posx != null; }
      // Setting posxSpecified true on an absent posx puts a 0 position on the wire.
      set { if (value == (_posx == null)) _posx = value ? this.posx : (uint?)null; }
    }
    private bool ShouldSerializeposx() { return posxSpecified; }
    private void Resetposx() { posxSpecified = false; }

    /// <summary>
    /// posy mirrors posx under field 9; each coordinate has its own flag, so one can be present
    /// without the other.
    /// </summary>
    private uint? _posy;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"posy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint posy
    {
      get { return _posy ?? default(uint); }
      set { _posy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool posySpecified
    {
      get { return _posy != null; }
      set { if (value == (_posy == null)) _posy = value ? this.posy : (uint?)null; }
    }
    private bool ShouldSerializeposy() { return posySpecified; }
    private void Resetposy() { posySpecified = false; }

    /// <summary>
    /// mapId is 0 when absent, so check mapIdSpecified before treating 0 as a real id.
    /// </summary>
    private uint? _mapId;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mapId
    {
      get { return _mapId ?? default(uint); }
      set { _mapId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mapIdSpecified
    {
      get { return _mapId != null; }
      set { if (value == (_mapId == null)) _mapId = value ? this.mapId : (uint?)null; }
    }
    private bool ShouldSerializemapId() { return mapIdSpecified; }
    private void ResetmapId() { mapIdSpecified = false; }

    /// <summary>
    /// A plain varint, not zigzag: a negative attackerId takes 10 bytes.
    /// </summary>
    private int? _attackerId;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"attackerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attackerId
    {
      // A negative value set here is kept and written as given, and reading it back returns the
      // same int.
      get { return _attackerId ?? default(int); }
      set { _attackerId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool attackerIdSpecified
    {
      get { return _attackerId != null; }
      set { if (value == (_attackerId == null)) _attackerId = value ? this.attackerId : (int?)null; }
    }
    private bool ShouldSerializeattackerId() { return attackerIdSpecified; }
    private void ResetattackerId() { attackerIdSpecified = false; }

    /// <summary>
    /// Strings use null for absent; the getter turns that into an empty string, so an empty string
    /// and a missing one read the same.
    /// </summary>
    private string _aiTemplate;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"aiTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string aiTemplate
    {
      get { return _aiTemplate ?? ""; }
      set { _aiTemplate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool aiTemplateSpecified
    {
      get { return _aiTemplate != null; }
      // For strings the flag turns on by storing the empty string, which is then written as a
      // zero-length field 12; turning it off drops the stored text.
      set { if (value == (_aiTemplate == null)) _aiTemplate = value ? this.aiTemplate : null; }
    }
    /// <summary>
    /// aiTemplate is written whenever it is non-null, including when it is empty.
    /// </summary>
    private bool ShouldSerializeaiTemplate() { return aiTemplateSpecified; }
    private void ResetaiTemplate() { aiTemplateSpecified = false; }

    /// <summary>
    /// playerDamage and aiDamage are independent four-byte floats; setting one does not mark the
    /// other present.
    /// </summary>
    private float? _playerDamage;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"playerDamage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float playerDamage
    {
      get { return _playerDamage ?? default(float); }
      set { _playerDamage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool playerDamageSpecified
    {
      get { return _playerDamage != null; }
      set { if (value == (_playerDamage == null)) _playerDamage = value ? this.playerDamage : (float?)null; }
    }
    private bool ShouldSerializeplayerDamage() { return playerDamageSpecified; }
    private void ResetplayerDamage() { playerDamageSpecified = false; }

    private float? _aiDamage;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"aiDamage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float aiDamage
    {
      get { return _aiDamage ?? default(float); }
      set { _aiDamage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool aiDamageSpecified
    {
      get { return _aiDamage != null; }
      set { if (value == (_aiDamage == null)) _aiDamage = value ? this.aiDamage : (float?)null; }
    }
    private bool ShouldSerializeaiDamage() { return aiDamageSpecified; }
    private void ResetaiDamage() { aiDamageSpecified = false; }

    /// <summary>
    /// avatarId, like the other unsigned ids, cannot hold a negative value; casting -1 to uint
    /// stores 4294967295, which takes five varint bytes.
    /// </summary>
    private uint? _avatarId;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_avatarId == null)) _avatarId = value ? this.avatarId : (uint?)null; }
    }
    private bool ShouldSerializeavatarId() { return avatarIdSpecified; }
    private void ResetavatarId() { avatarIdSpecified = false; }

    /// <summary>
    /// thief is an unsigned varint under field 16, whose tag already needs two bytes on the wire.
    /// </summary>
    private uint? _thief;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"thief", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint thief
    {
      get { return _thief ?? default(uint); }
      set { _thief = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool thiefSpecified
    {
      get { return _thief != null; }
      set { if (value == (_thief == null)) _thief = value ? this.thief : (uint?)null; }
    }
    private bool ShouldSerializethief() { return thiefSpecified; }
    private void Resetthief() { thiefSpecified = false; }

    /// <summary>
    /// battleMaxTime is a four-byte float with no range check; any value, zero or negative, is
    /// stored and written.
    /// </summary>
    private float? _battleMaxTime;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"battleMaxTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float battleMaxTime
    {
      get { return _battleMaxTime ?? default(float); }
      set { _battleMaxTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleMaxTimeSpecified
    {
      get { return _battleMaxTime != null; }
      set { if (value == (_battleMaxTime == null)) _battleMaxTime = value ? this.battleMaxTime : (float?)null; }
    }
    private bool ShouldSerializebattleMaxTime() { return battleMaxTimeSpecified; }
    private void ResetbattleMaxTime() { battleMaxTimeSpecified = false; }

    /// <summary>
    /// targetId is a string here, unlike the unsigned targetId of MapMarker, so the two values are
    /// not interchangeable.
    /// </summary>
    private string _targetId;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetId
    {
      get { return _targetId ?? ""; }
      set { _targetId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetIdSpecified
    {
      get { return _targetId != null; }
      set { if (value == (_targetId == null)) _targetId = value ? this.targetId : null; }
    }
    private bool ShouldSerializetargetId() { return targetIdSpecified; }
    private void ResettargetId() { targetIdSpecified = false; }

    /// <summary>
    /// eventId, schedulerId and schedulerLabel share the string pattern: null means absent, and any
    /// non-null value, empty included, is written.
    /// </summary>
    private string _eventId;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string eventId
    {
      get { return _eventId ?? ""; }
      set { _eventId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eventIdSpecified
    {
      get { return _eventId != null; }
      set { if (value == (_eventId == null)) _eventId = value ? this.eventId : null; }
    }
    private bool ShouldSerializeeventId() { return eventIdSpecified; }
    private void ReseteventId() { eventIdSpecified = false; }

    private string _schedulerId;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"schedulerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string schedulerId
    {
      get { return _schedulerId ?? ""; }
      set { _schedulerId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool schedulerIdSpecified
    {
      get { return _schedulerId != null; }
      set { if (value == (_schedulerId == null)) _schedulerId = value ? this.schedulerId : null; }
    }
    private bool ShouldSerializeschedulerId() { return schedulerIdSpecified; }
    private void ResetschedulerId() { schedulerIdSpecified = false; }

    /// <summary>
    /// eventCategory is an unsigned varint with no range check; a stored 0 is distinct from absent.
    /// </summary>
    private uint? _eventCategory;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"eventCategory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint eventCategory
    {
      get { return _eventCategory ?? default(uint); }
      set { _eventCategory = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eventCategorySpecified
    {
      get { return _eventCategory != null; }
      set { if (value == (_eventCategory == null)) _eventCategory = value ? this.eventCategory : (uint?)null; }
    }
    private bool ShouldSerializeeventCategory() { return eventCategorySpecified; }
    private void ReseteventCategory() { eventCategorySpecified = false; }

    private string _schedulerLabel;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"schedulerLabel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string schedulerLabel
    {
      get { return _schedulerLabel ?? ""; }
      set { _schedulerLabel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool schedulerLabelSpecified
    {
      get { return _schedulerLabel != null; }
      set { if (value == (_schedulerLabel == null)) _schedulerLabel = value ? this.schedulerLabel : null; }
    }
    private bool ShouldSerializeschedulerLabel() { return schedulerLabelSpecified; }
    private void ResetschedulerLabel() { schedulerLabelSpecified = false; }

    /// <summary>
    /// buffs is held as a single string; this class does no parsing of it.
    /// </summary>
    private string _buffs;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"buffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string buffs
    {
      get { return _buffs ?? ""; }
      set { _buffs = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool buffsSpecified
    {
      get { return _buffs != null; }
      set { if (value == (_buffs == null)) _buffs = value ? this.buffs : null; }
    }
    private bool ShouldSerializebuffs() { return buffsSpecified; }
    private void Resetbuffs() { buffsSpecified = false; }

    /// <summary>
    /// restoreHealth and aiShipsOverridden are optional bools, so each has three states: absent,
    /// false and true.
    /// </summary>
    private bool? _restoreHealth;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"restoreHealth", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool restoreHealth
    {
      get { return _restoreHealth ?? default(bool); }
      set { _restoreHealth = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool restoreHealthSpecified
    {
      get { return _restoreHealth != null; }
      // Turning restoreHealthSpecified on for an absent field stores false, which is then written.
      set { if (value == (_restoreHealth == null)) _restoreHealth = value ? this.restoreHealth : (bool?)null; }
    }
    private bool ShouldSerializerestoreHealth() { return restoreHealthSpecified; }
    private void ResetrestoreHealth() { restoreHealthSpecified = false; }

    private bool? _aiShipsOverridden;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"aiShipsOverridden", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool aiShipsOverridden
    {
      get { return _aiShipsOverridden ?? default(bool); }
      set { _aiShipsOverridden = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool aiShipsOverriddenSpecified
    {
      get { return _aiShipsOverridden != null; }
      set { if (value == (_aiShipsOverridden == null)) _aiShipsOverridden = value ? this.aiShipsOverridden : (bool?)null; }
    }
    private bool ShouldSerializeaiShipsOverridden() { return aiShipsOverriddenSpecified; }
    private void ResetaiShipsOverridden() { aiShipsOverriddenSpecified = false; }

    /// <summary>
    /// encounterKey and encounterHealthInfo are strings written as UTF-8 length-prefixed fields 26
    /// and 27.
    /// </summary>
    private string _encounterKey;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"encounterKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string encounterKey
    {
      get { return _encounterKey ?? ""; }
      set { _encounterKey = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encounterKeySpecified
    {
      get { return _encounterKey != null; }
      set { if (value == (_encounterKey == null)) _encounterKey = value ? this.encounterKey : null; }
    }
    private bool ShouldSerializeencounterKey() { return encounterKeySpecified; }
    private void ResetencounterKey() { encounterKeySpecified = false; }

    private string _encounterHealthInfo;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"encounterHealthInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string encounterHealthInfo
    {
      get { return _encounterHealthInfo ?? ""; }
      set { _encounterHealthInfo = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool encounterHealthInfoSpecified
    {
      get { return _encounterHealthInfo != null; }
      set { if (value == (_encounterHealthInfo == null)) _encounterHealthInfo = value ? this.encounterHealthInfo : null; }
    }
    private bool ShouldSerializeencounterHealthInfo() { return encounterHealthInfoSpecified; }
    private void ResetencounterHealthInfo() { encounterHealthInfoSpecified = false; }

    /// <summary>
    /// Stores any fields whose numbers this class does not declare, so reading and then writing a
    /// FleetDesc carries them through.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this with createIfMissing false to look for stored fields and with true
    /// to add them; the object is created only on the first true call.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
