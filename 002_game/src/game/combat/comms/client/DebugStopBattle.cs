/*
 * Three optional unsigned integers, outcome, stars and damagePercentage at fields 1 to 3, in one
 * protobuf-net message. Each is nullable underneath, so a field is written only after it is
 * assigned or its Specified flag is set true, and reading an unset one returns 0.
 */
using System;
using ProtoBuf;

namespace game.combat.comms.client
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DebugStopBattle")]
  public class DebugStopBattle : global::ProtoBuf.IExtensible
  {
    private uint? _outcome;
    /// <summary>
    /// Varint size grows with the value: outcome 100 fits one byte, while 300 needs two, since each
    /// byte carries seven bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"outcome", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint outcome
    {
      get { return _outcome ?? default(uint); }
      set { _outcome = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool outcomeSpecified
    {
      get { return _outcome != null; }
      // Turning the flag on for an unset outcome stores 0, so a zero outcome is then sent; turning
      // it off drops whatever value was held.
      set { if (value == (_outcome == null)) _outcome = value ? this.outcome : (uint?)null; }
    }
    private bool ShouldSerializeoutcome() { return outcomeSpecified; }
    private void Resetoutcome() { outcomeSpecified = false; }
    
    private uint? _stars;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint stars
    {
      // An unsent stars field and an explicit 0 both read as 0 here; starsSpecified separates
      // them.
      get { return _stars ?? default(uint); }
      set { _stars = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool starsSpecified
    {
      get { return _stars != null; }
      set { if (value == (_stars == null)) _stars = value ? this.stars : (uint?)null; }
    }
    private bool ShouldSerializestars() { return starsSpecified; }
    private void Resetstars() { starsSpecified = false; }
    
    private uint? _damagePercentage;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"damagePercentage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint damagePercentage
    {
      // Nothing here limits the value to 100; any uint is stored and written as given.
      get { return _damagePercentage ?? default(uint); }
      set { _damagePercentage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool damagePercentageSpecified
    {
      get { return _damagePercentage != null; }
      set { if (value == (_damagePercentage == null)) _damagePercentage = value ? this.damagePercentage : (uint?)null; }
    }
    private bool ShouldSerializedamagePercentage() { return damagePercentageSpecified; }
    private void ResetdamagePercentage() { damagePercentageSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
