/*
 * Defines protobuf-net data contracts for five message types: a greeting that carries a client
 * version number and a technology string, a plain text message and response, and a message and
 * response that also carry a map number. Every field is optional and is kept in a nullable backing
 * field, where null means absent. The public property returns 0 or an empty string when the field
 * is absent. The matching Specified property, ShouldSerialize method and Reset method all read or
 * clear that same null state. Each class also keeps its own extension object for protobuf-net.
 */
namespace com.belvora.net.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPHelloWorld")]
  public partial class GPHelloWorld : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means the field was neither assigned nor read from the wire; any assigned value, even
    /// 0, counts as present and is written out.
    /// </summary>
    private int? _clientVersion;
    private string _clientTechnology;
    
    /// <summary>
    /// Tag 1 with TwosComplement is written as a plain varint, so a negative version such as -1
    /// takes ten bytes; peers identify the field by the tag number, not the name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clientVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int clientVersion
    {
      // An absent version reads as 0, so callers that must tell 0 from absent should check
      // clientVersionSpecified.
      get { return _clientVersion ?? default(int); }
      set { _clientVersion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clientVersionSpecified
    {
      get { return _clientVersion != null; }
      // Acts only when the requested state differs from the current one: setting true on an absent
      // field stores the default 0, setting false drops the value, and repeating the current state
      // leaves an existing value such as 7 untouched.
      set { if (value == (_clientVersion== null)) _clientVersion = value ? this.clientVersion : (int?)null; }
    }
    /// <summary>
    /// protobuf-net calls this to decide whether to emit tag 1, so an absent version is left out
    /// rather than sent as 0.
    /// </summary>
    private bool ShouldSerializeclientVersion() { return clientVersionSpecified; }
    private void ResetclientVersion() { clientVersionSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clientTechnology", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clientTechnology
    {
      // Reads back an empty string when absent; assigning null through this setter clears
      // presence, while assigning an empty string keeps the field present.
      get { return _clientTechnology ?? ""; }
      set { _clientTechnology = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clientTechnologySpecified
    {
      get { return _clientTechnology != null; }
      // Turning this on for an absent value stores an empty string, so the field is then sent as a
      // zero-length string.
      set { if (value == (_clientTechnology== null)) _clientTechnology = value ? this.clientTechnology : null; }
    }
    private bool ShouldSerializeclientTechnology() { return clientTechnologySpecified; }
    private void ResetclientTechnology() { clientTechnologySpecified = false; }

    /// <summary>
    /// Holds fields whose tags this class does not declare, and is created only when
    /// GetExtensionObject is called with createIfMissing true, so unknown data can survive a read
    /// followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPBaseMessage")]
  public partial class GPBaseMessage : global::ProtoBuf.IExtensible
  {
    private string _msg;
    
    /// <summary>
    /// Here msg uses tag 1, while the map-carrying classes put msg at tag 2 and mapId at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
      get { return _msg ?? ""; }
      set { _msg = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool msgSpecified
    {
      get { return _msg != null; }
      set { if (value == (_msg== null)) _msg = value ? this.msg : null; }
    }
    private bool ShouldSerializemsg() { return msgSpecified; }
    private void Resetmsg() { msgSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPBaseResponse")]
  public partial class GPBaseResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same tag and layout as GPBaseMessage with only the contract name changed, so the same text
    /// encodes to identical bytes and the type cannot be told from the bytes alone.
    /// </summary>
    private string _msg;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
      get { return _msg ?? ""; }
      set { _msg = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool msgSpecified
    {
      get { return _msg != null; }
      set { if (value == (_msg== null)) _msg = value ? this.msg : null; }
    }
    private bool ShouldSerializemsg() { return msgSpecified; }
    private void Resetmsg() { msgSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPSectorMessage")]
  public partial class GPSectorMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An absent mapId reads as 0 through the property, so map 0 and a missing map look the same
    /// unless mapIdSpecified is checked.
    /// </summary>
    private int? _mapId;
    private string _msg;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mapId
    {
      get { return _mapId ?? default(int); }
      set { _mapId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mapIdSpecified
    {
      get { return _mapId != null; }
      // Setting true on an absent map number stores 0, which is then sent explicitly at tag 1.
      set { if (value == (_mapId== null)) _mapId = value ? this.mapId : (int?)null; }
    }
    private bool ShouldSerializemapId() { return mapIdSpecified; }
    private void ResetmapId() { mapIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
      get { return _msg ?? ""; }
      set { _msg = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool msgSpecified
    {
      get { return _msg != null; }
      set { if (value == (_msg== null)) _msg = value ? this.msg : null; }
    }
    private bool ShouldSerializemsg() { return msgSpecified; }
    private void Resetmsg() { msgSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPSectorResponse")]
  public partial class GPSectorResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Mirrors GPSectorMessage field for field, so bytes written for one decode into the other with
    /// the same values.
    /// </summary>
    private int? _mapId;
    private string _msg;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mapId
    {
      get { return _mapId ?? default(int); }
      set { _mapId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mapIdSpecified
    {
      get { return _mapId != null; }
      set { if (value == (_mapId== null)) _mapId = value ? this.mapId : (int?)null; }
    }
    private bool ShouldSerializemapId() { return mapIdSpecified; }
    private void ResetmapId() { mapIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
      get { return _msg ?? ""; }
      set { _msg = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool msgSpecified
    {
      get { return _msg != null; }
      // Clearing this sets the text to null, after which msg reads as an empty string and tag 2 is
      // omitted.
      set { if (value == (_msg== null)) _msg = value ? this.msg : null; }
    }
    private bool ShouldSerializemsg() { return msgSpecified; }
    private void Resetmsg() { msgSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Each instance holds its own extension storage in extensionObject; nothing here shares it
    /// across instances or classes.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
