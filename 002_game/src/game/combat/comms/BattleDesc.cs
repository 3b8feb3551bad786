/*
 * Protobuf-net message describing a battle: an ID, players, fleets, an optional base, three
 * floats, two name strings and spawn points, as fields 1 to 10. Each optional scalar lives in a
 * nullable backing field so that "never set" differs from a set default. Its getter substitutes ""
 * or 0 when unset. Its Specified flag reports whether a value is stored. Its ShouldSerialize and
 * Reset pair lets the serializer skip the field when unset and clear it. Lists are get-only and
 * always present.
 */
namespace game.combat.comms {
  using System;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleDesc")]
  public class BattleDesc : global::ProtoBuf.IExtensible {
    public BattleDesc() {}
    
    /// <summary>
    /// Null means never set or cleared, which is kept distinct from an explicitly stored empty
    /// string.
    /// </summary>
    private string _battleID = null;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string battleID
    {
      // Readers never get null here, because an unset ID reads as "".
      get { return _battleID ?? ""; }
      set { _battleID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleIDSpecified
    {
      get { return _battleID != null; }
      // Acts only when the requested flag differs from the current state. Setting true on an unset
      // field stores the getter's fallback, so battleID becomes "" and will now be written.
      // Setting false discards any value, and setting true on an already-set field changes
      // nothing.
      set { if (value == (_battleID == null)) _battleID = value ? this.battleID : null; }
    }
    /// <summary>
    /// Protobuf-net finds this by its name pattern and writes field 1 only when it returns true.
    /// </summary>
    private bool ShouldSerializebattleID() { return battleIDSpecified; }
    /// <summary>
    /// Returns the field to unset by going through the Specified setter.
    /// </summary>
    private void ResetbattleID() { battleIDSpecified = false; }

    /// <summary>
    /// Get-only and allocated up front, so players is never null and deserialized entries are
    /// appended to this list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerDesc> _players = new global::System.Collections.Generic.List<PlayerDesc>();
    [global::ProtoBuf.ProtoMember(2, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerDesc> players
    {
      get { return _players; }
    }
  
    private readonly global::System.Collections.Generic.List<FleetDesc> _fleets = new global::System.Collections.Generic.List<FleetDesc>();
    [global::ProtoBuf.ProtoMember(3, Name=@"fleets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FleetDesc> fleets
    {
      get { return _fleets; }
    }
  
    /// <summary>
    /// Unlike the strings, this has no Specified flag or fallback, so the getter can return null
    /// and null is the unset state.
    /// </summary>
    private BaseDesc _base = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"base", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BaseDesc @base
    {
      get { return _base; }
      set { _base = value; }
    }
    /// <summary>
    /// Nullable so that an explicit 0 is distinguishable from unset, and fleet0DirXSpecified
    /// becomes true after any assignment, including 0.
    /// </summary>
    private float? _fleet0DirX;
    /// <summary>
    /// FixedSize writes the float as a fixed 4-byte value rather than a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fleet0DirX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fleet0DirX
    {
      get { return _fleet0DirX ?? default(float); }
      set { _fleet0DirX = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fleet0DirXSpecified
    {
      get { return _fleet0DirX != null; }
      // Works the same way as battleIDSpecified: setting true on an unset field stores 0, so it is
      // then serialized, and setting false returns it to null.
      set { if (value == (_fleet0DirX == null)) _fleet0DirX = value ? this.fleet0DirX : (float?)null; }
    }
    private bool ShouldSerializefleet0DirX() { return fleet0DirXSpecified; }
    private void Resetfleet0DirX() { fleet0DirXSpecified = false; }

    private float? _fleet0DirY;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fleet0DirY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fleet0DirY
    {
      get { return _fleet0DirY ?? default(float); }
      set { _fleet0DirY = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fleet0DirYSpecified
    {
      get { return _fleet0DirY != null; }
      set { if (value == (_fleet0DirY == null)) _fleet0DirY = value ? this.fleet0DirY : (float?)null; }
    }
    private bool ShouldSerializefleet0DirY() { return fleet0DirYSpecified; }
    private void Resetfleet0DirY() { fleet0DirYSpecified = false; }

    /// <summary>
    /// Reading an unset maxDamage gives 0, so check maxDamageSpecified when 0 must be told apart
    /// from absent.
    /// </summary>
    private float? _maxDamage;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxDamage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float maxDamage
    {
      get { return _maxDamage ?? default(float); }
      set { _maxDamage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxDamageSpecified
    {
      get { return _maxDamage != null; }
      set { if (value == (_maxDamage == null)) _maxDamage = value ? this.maxDamage : (float?)null; }
    }
    private bool ShouldSerializemaxDamage() { return maxDamageSpecified; }
    private void ResetmaxDamage() { maxDamageSpecified = false; }

    /// <summary>
    /// This field and obstaclesName (field 9) behave like battleID, reading as "" while unset.
    /// </summary>
    private string _cloudsName;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"cloudsName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cloudsName
    {
      get { return _cloudsName ?? ""; }
      set { _cloudsName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cloudsNameSpecified
    {
      get { return _cloudsName != null; }
      set { if (value == (_cloudsName == null)) _cloudsName = value ? this.cloudsName : null; }
    }
    private bool ShouldSerializecloudsName() { return cloudsNameSpecified; }
    private void ResetcloudsName() { cloudsNameSpecified = false; }

    private string _obstaclesName;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"obstaclesName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string obstaclesName
    {
      get { return _obstaclesName ?? ""; }
      set { _obstaclesName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool obstaclesNameSpecified
    {
      get { return _obstaclesName != null; }
      set { if (value == (_obstaclesName == null)) _obstaclesName = value ? this.obstaclesName : null; }
    }
    private bool ShouldSerializeobstaclesName() { return obstaclesNameSpecified; }
    private void ResetobstaclesName() { obstaclesNameSpecified = false; }
  
    /// <summary>
    /// Field 10 is allocated with the object and never replaced.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SpawnPoint> _spawnPoints = new global::System.Collections.Generic.List<SpawnPoint>();
    [global::ProtoBuf.ProtoMember(10, Name=@"spawnPoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SpawnPoint> spawnPoints
    {
      get { return _spawnPoints; }
    }
  
    /// <summary>
    /// Holds data for fields not declared here, and GetExtensionObject creates it on demand when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
