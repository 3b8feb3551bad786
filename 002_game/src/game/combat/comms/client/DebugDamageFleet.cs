/*
 * A protobuf-net message with two optional fields: a float at field 1 and an unsigned side at
 * field 2. Each lives in a nullable backing field, so an unassigned one is left off the wire while
 * its getter still returns 0.
 */
using System;
using ProtoBuf;

namespace game.combat.comms.client
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DebugDamageFleet")]
  public class DebugDamageFleet : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Lower-case h: the member is targethealth.
    /// </summary>
    private float? _targethealth;
    /// <summary>
    /// FixedSize sends the float as four bytes whatever its value, so 0.5 and 1000 cost the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targethealth", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float targethealth
    {
      get { return _targethealth ?? default(float); }
      set { _targethealth = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool targethealthSpecified
    {
      get { return _targethealth != null; }
      // Setting true while unset stores 0 and marks it for sending; setting false clears it; any
      // other call changes nothing.
      set { if (value == (_targethealth == null)) _targethealth = value ? this.targethealth : (float?)null; }
    }
    private bool ShouldSerializetargethealth() { return targethealthSpecified; }
    private void Resettargethealth() { targethealthSpecified = false; }
    
    private uint? _side;
    /// <summary>
    /// A uint written as a plain varint: side 1 takes one byte, side 200 takes two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"side", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_side == null)) _side = value ? this.side : (uint?)null; }
    }
    private bool ShouldSerializeside() { return sideSpecified; }
    private void Resetside() { sideSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
