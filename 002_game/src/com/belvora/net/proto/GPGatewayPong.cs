/*
 * Declares a second contract with the same layout as the ping message, one optional signed 64-bit
 * time on field 1, so the two are told apart by type rather than by content.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace com.belvora.net.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPGatewayPong")]
  public class GPGatewayPong : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TwosComplement writes time as a varint: values below 128 take one byte, while any negative
    /// time takes ten bytes.
    /// </summary>
    private long? _time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
      get { return _time ?? default(long); }
      set { _time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified
    {
      get { return _time != null; }
      set { if (value == (_time == null)) _time = value ? this.time : (long?)null; }
    }
    private bool ShouldSerializetime() { return timeSpecified; }
    private void Resettime() { timeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
