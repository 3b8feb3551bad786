/*
 * Describes one component's combat state as a protobuf-net message with eight optional fields:
 * index, direction, a fire status, component and slot ids, a striker id and two range modifiers.
 * Each field keeps a nullable backing value, so readers get 0, 0f, FS_NONE or an empty string when
 * a field was never set. The Specified flags and ShouldSerialize methods let the serializer write
 * only the fields that were set. Fields this contract does not declare are kept in the extension
 * holder so they are re-emitted on serialization.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace game.combat.comms
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ComponentState")]
  public class ComponentState : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Unsigned with TwosComplement, so index is a plain varint: 0 to 127 takes one byte after the
    /// one-byte tag, and larger values take more.
    /// </summary>
    private uint? _index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint index
    {
      get { return _index ?? default(uint); }
      set { _index = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool indexSpecified
    {
      get { return _index != null; }
      // Setting true on an absent index stores 0 so it is written explicitly, setting false drops
      // it, and asking for the state it already has changes nothing.
      set { if (value == (_index == null)) _index = value ? this.index : (uint?)null; }
    }
    private bool ShouldSerializeindex() { return indexSpecified; }
    private void Resetindex() { indexSpecified = false; }
    
    /// <summary>
    /// FixedSize writes direction as four bytes whatever its value, and an unset direction reads as
    /// 0f, indistinguishable from a real zero unless directionSpecified is checked.
    /// </summary>
    private float? _direction;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"direction", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float direction
    {
      get { return _direction ?? default(float); }
      set { _direction = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool directionSpecified
    {
      get { return _direction != null; }
      set { if (value == (_direction == null)) _direction = value ? this.direction : (float?)null; }
    }
    private bool ShouldSerializedirection() { return directionSpecified; }
    private void Resetdirection() { directionSpecified = false; }
    
    /// <summary>
    /// A nullable enum keeps an absent fire status distinct from an explicit FS_NONE, even though
    /// both read back as FS_NONE.
    /// </summary>
    private ComponentState.FireStatus? _fire;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "fire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ComponentState.FireStatus fire
    {
      // FS_NONE has wire value 0, matching the zero fallback the numeric fields use.
      get { return _fire ?? ComponentState.FireStatus.FS_NONE; }
      set { _fire = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fireSpecified
    {
      get { return _fire != null; }
      set { if (value == (_fire == null)) _fire = value ? this.fire : (ComponentState.FireStatus?)null; }
    }
    private bool ShouldSerializefire() { return fireSpecified; }
    private void Resetfire() { fireSpecified = false; }
    
    /// <summary>
    /// Tags jump from 3 to 13, and it is these numbers, not declaration order, that identify each
    /// field on the wire, so renumbering would make existing encoded messages decode into the wrong
    /// fields.
    /// </summary>
    private string _componentid;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"componentid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string componentid
    {
      // A null backing string means absent, while an empty string set explicitly still counts as
      // specified and is written as a zero-length value.
      get { return _componentid ?? ""; }
      set { _componentid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool componentidSpecified
    {
      get { return _componentid != null; }
      // The true branch copies the getter's result, so enabling an unset componentid stores an
      // empty string rather than null.
      set { if (value == (_componentid == null)) _componentid = value ? this.componentid : null; }
    }
    private bool ShouldSerializecomponentid() { return componentidSpecified; }
    private void Resetcomponentid() { componentidSpecified = false; }
    
    private string _slotid;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"slotid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string slotid
    {
      get { return _slotid ?? ""; }
      set { _slotid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotidSpecified
    {
      get { return _slotid != null; }
      set { if (value == (_slotid == null)) _slotid = value ? this.slotid : null; }
    }
    private bool ShouldSerializeslotid() { return slotidSpecified; }
    private void Resetslotid() { slotidSpecified = false; }
    
    /// <summary>
    /// Field 15 is the highest number whose tag still fits in one byte, and field numbers 16 and
    /// above need two.
    /// </summary>
    private uint? _strikersid;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"strikersid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint strikersid
    {
      get { return _strikersid ?? default(uint); }
      set { _strikersid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strikersidSpecified
    {
      get { return _strikersid != null; }
      set { if (value == (_strikersid == null)) _strikersid = value ? this.strikersid : (uint?)null; }
    }
    private bool ShouldSerializestrikersid() { return strikersidSpecified; }
    private void Resetstrikersid() { strikersidSpecified = false; }
    
    /// <summary>
    /// Fields 21 and 22 need a two-byte tag, so each present range modifier costs six bytes: two
    /// for the tag and four for the fixed-size float.
    /// </summary>
    private float? _modmaxrange;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"modmaxrange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float modmaxrange
    {
      get { return _modmaxrange ?? default(float); }
      set { _modmaxrange = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modmaxrangeSpecified
    {
      get { return _modmaxrange != null; }
      set { if (value == (_modmaxrange == null)) _modmaxrange = value ? this.modmaxrange : (float?)null; }
    }
    private bool ShouldSerializemodmaxrange() { return modmaxrangeSpecified; }
    private void Resetmodmaxrange() { modmaxrangeSpecified = false; }
    
    private float? _modminrange;
    /// <summary>
    /// Nothing in this class checks the min against the max, since each modifier is set, flagged
    /// and written on its own.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"modminrange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float modminrange
    {
      get { return _modminrange ?? default(float); }
      set { _modminrange = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modminrangeSpecified
    {
      get { return _modminrange != null; }
      set { if (value == (_modminrange == null)) _modminrange = value ? this.modminrange : (float?)null; }
    }
    private bool ShouldSerializemodminrange() { return modminrangeSpecified; }
    private void Resetmodminrange() { modminrangeSpecified = false; }
    /// <summary>
    /// Created on demand, it holds fields read from the wire that this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The Value numbers are what goes on the wire, so renaming members leaves encoded data intact,
    /// but renumbering changes which state a stored or sent value means.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FireStatus")]
    public enum FireStatus
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"FS_NONE", Value=0)]
      FS_NONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FS_BEFORE", Value=1)]
      FS_BEFORE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FS_FIRE", Value=2)]
      FS_FIRE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FS_BURST_DELAY", Value=3)]
      FS_BURST_DELAY = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FS_AFTER", Value=4)]
      FS_AFTER = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FS_CANCEL", Value=5)]
      FS_CANCEL = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FS_RETURNING", Value=6)]
      FS_RETURNING = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FS_LANDING", Value=7)]
      FS_LANDING = 7
    }

    /// <summary>
    /// Hands protobuf-net the extension holder and creates it only when createIfMissing is true, so
    /// messages without unknown fields allocate nothing extra.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
