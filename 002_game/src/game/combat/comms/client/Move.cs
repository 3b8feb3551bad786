/*
 * A protobuf-net movement message of five optional fields: a nested Coord at field 1, a float
 * direction at 2, a boolean strafe at 3 and float x and y at 4 and 5. Scalars sit in nullable
 * backing fields and the nested Coord is simply null when absent, so each field reaches the wire
 * only once assigned. Nothing here ties the fields together: x may be sent without y, and a
 * receiver sees 0 for whichever was left out unless it checks the Specified flags.
 */
using System;
using ProtoBuf;

namespace game.combat.comms.client
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Move")]
  public class Move : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Old integer position (game.combat.comms.Coord, zigzag x and y). The float x and y at
    /// tags 4 and 5 carry the position too, and both forms may be set at once.
    /// </summary>
    private Coord _pos_obsolete = null;
    /// <summary>
    /// A class-typed member is written as a length-prefixed nested message; leaving it null omits
    /// field 1 entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos_obsolete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Coord pos_obsolete
    {
      get { return _pos_obsolete; }
      set { _pos_obsolete = value; }
    }
    
    private float? _direction;
    /// <summary>
    /// Sent as four fixed bytes; the code sets no unit or range, so any float value passes through
    /// as given.
    /// </summary>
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
    
    private bool? _strafe;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strafe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool strafe
    {
      // An absent strafe reads as false, the same as an explicit false.
      get { return _strafe ?? default(bool); }
      set { _strafe = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strafeSpecified
    {
      get { return _strafe != null; }
      set { if (value == (_strafe == null)) _strafe = value ? this.strafe : (bool?)null; }
    }
    private bool ShouldSerializestrafe() { return strafeSpecified; }
    private void Resetstrafe() { strafeSpecified = false; }
    
    private float? _x;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      // Returns 0 when x was never received, which is also a valid coordinate, so check xSpecified
      // first.
      get { return _x ?? default(float); }
      set { _x = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool xSpecified
    {
      get { return _x != null; }
      // Turning xSpecified on for an unset x stores 0 and sends it; turning it off drops x from
      // the message.
      set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
    }
    private bool ShouldSerializex() { return xSpecified; }
    private void Resetx() { xSpecified = false; }
    
    private float? _y;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
    
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
