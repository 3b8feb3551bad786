/*
 * Holds five optional numeric values of a protobuf-net message, fields 1 to 5, each in a nullable
 * backing field so a value never set can be told from a 0. Each public property reads 0 when
 * unset. Its Specified flag, and the ShouldSerialize and Reset methods built on it, tell whether
 * the field is present. XmlIgnore and Browsable(false) keep each flag out of XML output and
 * property grids. Field numbers not declared here land in the extension object.
 */
using System;
using ProtoBuf;

namespace game.combat.comms.client
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UDPPing")]
  public class UDPPing : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means the field was never set or was cleared; the getter turns that into 0, so
    /// pingNumSpecified is the only way to tell an absent value from a sent 0.
    /// </summary>
    private uint? _pingNum;
    /// <summary>
    /// TwosComplement on a uint is a plain varint: one byte below 128 and at most five bytes for
    /// the largest value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pingNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint pingNum
    {
      get { return _pingNum ?? default(uint); }
      set { _pingNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pingNumSpecified
    {
      get { return _pingNum != null; }
      // Setting true on an unset field stores 0; for example, with pingNum unset, pingNumSpecified
      // = true makes pingNum present with value 0. Setting false clears it, and setting the flag
      // to what it already is changes nothing, so a stored value is never reset to 0.
      set { if (value == (_pingNum == null)) _pingNum = value ? this.pingNum : (uint?)null; }
    }
    private bool ShouldSerializepingNum() { return pingNumSpecified; }
    private void ResetpingNum() { pingNumSpecified = false; }
    
    /// <summary>
    /// Signed, unlike the others: -1 takes ten bytes.
    /// </summary>
    private int? _lastFrameNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastFrameNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastFrameNum
    {
      get { return _lastFrameNum ?? default(int); }
      set { _lastFrameNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastFrameNumSpecified
    {
      get { return _lastFrameNum != null; }
      set { if (value == (_lastFrameNum == null)) _lastFrameNum = value ? this.lastFrameNum : (int?)null; }
    }
    private bool ShouldSerializelastFrameNum() { return lastFrameNumSpecified; }
    private void ResetlastFrameNum() { lastFrameNumSpecified = false; }
    
    private uint? _skipped;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skipped", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint skipped
    {
      get { return _skipped ?? default(uint); }
      set { _skipped = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skippedSpecified
    {
      get { return _skipped != null; }
      set { if (value == (_skipped == null)) _skipped = value ? this.skipped : (uint?)null; }
    }
    private bool ShouldSerializeskipped() { return skippedSpecified; }
    private void Resetskipped() { skippedSpecified = false; }
    
    private uint? _outOfOrder;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"outOfOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint outOfOrder
    {
      get { return _outOfOrder ?? default(uint); }
      set { _outOfOrder = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool outOfOrderSpecified
    {
      get { return _outOfOrder != null; }
      set { if (value == (_outOfOrder == null)) _outOfOrder = value ? this.outOfOrder : (uint?)null; }
    }
    private bool ShouldSerializeoutOfOrder() { return outOfOrderSpecified; }
    private void ResetoutOfOrder() { outOfOrderSpecified = false; }
    
    private uint? _maxUpdateDeltaTime;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxUpdateDeltaTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint maxUpdateDeltaTime
    {
      get { return _maxUpdateDeltaTime ?? default(uint); }
      set { _maxUpdateDeltaTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxUpdateDeltaTimeSpecified
    {
      get { return _maxUpdateDeltaTime != null; }
      set { if (value == (_maxUpdateDeltaTime == null)) _maxUpdateDeltaTime = value ? this.maxUpdateDeltaTime : (uint?)null; }
    }
    private bool ShouldSerializemaxUpdateDeltaTime() { return maxUpdateDeltaTimeSpecified; }
    private void ResetmaxUpdateDeltaTime() { maxUpdateDeltaTimeSpecified = false; }
    
    /// <summary>
    /// Starts null; GetExtensionObject creates it only when createIfMissing is true, and it then
    /// holds fields whose numbers are not 1 to 5.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
