/*
 * MapMarker is a protobuf message of four optional fields: an unsigned id, a float x and y, and an
 * unsigned duration. Each value sits in a nullable field, so an unset field is omitted from output
 * and its getter reports 0. The Specified flag and ShouldSerialize method let callers and
 * protobuf-net tell a stored zero from an absent one.
 */
namespace game.combat.comms {
  using System;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapMarker")]
  public class MapMarker : global::ProtoBuf.IExtensible {
    public MapMarker() {}
    
    /// <summary>
    /// targetId is a plain varint, so values 0 to 127 take one byte and 300 takes two.
    /// </summary>
    private uint? _targetId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint targetId
    {
      get { return _targetId ?? default(uint); }
      set { _targetId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targetIdSpecified
    {
      get { return _targetId != null; }
      // Acts only when the flag would change: true on an absent field stores 0 and makes it
      // present, false clears it, and a repeated call leaves the stored value alone.
      set { if (value == (_targetId == null)) _targetId = value ? this.targetId : (uint?)null; }
    }
    private bool ShouldSerializetargetId() { return targetIdSpecified; }
    private void ResettargetId() { targetIdSpecified = false; }

    /// <summary>
    /// FixedSize floats always take four bytes on the wire once x is set, whatever the value.
    /// </summary>
    private float? _x;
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
      set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
    }
    private bool ShouldSerializex() { return xSpecified; }
    private void Resetx() { xSpecified = false; }

    private float? _y;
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
      set { if (value == (_y == null)) _y = value ? this.y : (float?)null; }
    }
    private bool ShouldSerializey() { return ySpecified; }
    private void Resety() { ySpecified = false; }

    /// <summary>
    /// duration is unsigned, so no negative value can be stored; setting it to 0 still marks it
    /// present and writes it.
    /// </summary>
    private uint? _duration;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint duration
    {
      get { return _duration ?? default(uint); }
      set { _duration = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool durationSpecified
    {
      get { return _duration != null; }
      set { if (value == (_duration == null)) _duration = value ? this.duration : (uint?)null; }
    }
    private bool ShouldSerializeduration() { return durationSpecified; }
    private void Resetduration() { durationSpecified = false; }

    /// <summary>
    /// Holds fields with unknown numbers read from input, so protobuf-net can write them back out
    /// unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
