/*
 * Carries the reply to a game-flags status request: a requestId string, an error flag, a version
 * number and an info string. Each field is optional and tracked with the same nullable pattern and
 * Specified flags as the other messages. Absent fields read as "", false or 0 and are left off the
 * wire, while any assigned value, even false or 0, is written.
 */
using System;
using System.ComponentModel;

namespace com.belvora.net.proto {
  [Serializable, global::ProtoBuf.ProtoContract(Name=@"GPGameFlagsStatusResponse")]
  public class GPGameFlagsStatusResponse : global::ProtoBuf.IExtensible
  {
    public GPGameFlagsStatusResponse() {}
    
    private string _requestId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"requestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string requestId
    {
      get { return _requestId ?? ""; }
      set { _requestId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool requestIdSpecified
    {
      get { return _requestId != null; }
      set { if (value == (_requestId == null)) _requestId = value ? this.requestId : null; }
    }
    private bool ShouldSerializerequestId() { return requestIdSpecified; }
    private void ResetrequestId() { requestIdSpecified = false; }
    
    /// <summary>
    /// A bool? so that an explicit false can be told apart from a missing error field. error reads
    /// false in both cases, and only errorSpecified tells them apart.
    /// </summary>
    private bool? _error;
    /// <summary>
    /// Written under field 2 as a varint of 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool error
    {
      get { return _error ?? default(bool); }
      set { _error = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      // Setting errorSpecified to true on an absent field stores false, which is then written
      // explicitly.
      set { if (value == (_error == null)) _error = value ? this.error : (bool?)null; }
    }
    private bool ShouldSerializeerror() { return errorSpecified; }
    private void Reseterror() { errorSpecified = false; }
    
    /// <summary>
    /// Setting version = 0 makes the field present and written, even though an absent version also
    /// reads 0.
    /// </summary>
    private int? _version;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int version
    {
      get { return _version ?? default(int); }
      set { _version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified
    {
      get { return _version != null; }
      set { if (value == (_version == null)) _version = value ? this.version : (int?)null; }
    }
    private bool ShouldSerializeversion() { return versionSpecified; }
    private void Resetversion() { versionSpecified = false; }
    
    /// <summary>
    /// Follows the same presence rules as requestId: info = "" is written as a zero-length string,
    /// and null is omitted.
    /// </summary>
    private string _info;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string info
    {
      get { return _info ?? ""; }
      set { _info = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool infoSpecified
    {
      get { return _info != null; }
      set { if (value == (_info == null)) _info = value ? this.info : null; }
    }
    private bool ShouldSerializeinfo() { return infoSpecified; }
    private void Resetinfo() { infoSpecified = false; }
    
    /// <summary>
    /// Keeps unknown fields read from a reply so they are not lost when the reply is serialized
    /// again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
