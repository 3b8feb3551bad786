/*
 * Asks for the game flags status, carrying only an optional requestId string that uses the same
 * nullable pattern and Specified flag as the other messages.
 */
using System;
using System.ComponentModel;

namespace com.belvora.net.proto {
  /// <summary>
  /// Its only field is optional, so a request with nothing set serializes to zero bytes.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name=@"GPGetGameFlagsStatusRequest")]
  public class GPGetGameFlagsStatusRequest : global::ProtoBuf.IExtensible
  {
    public GPGetGameFlagsStatusRequest() {}
    
    /// <summary>
    /// A requestId of "" is still present and is written as field 1 with length 0, which takes two
    /// bytes (0x0A 0x00).
    /// </summary>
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
      // Setting requestIdSpecified to true on an absent id stores "", so the request grows to
      // those two bytes.
      set { if (value == (_requestId == null)) _requestId = value ? this.requestId : null; }
    }
    private bool ShouldSerializerequestId() { return requestIdSpecified; }
    private void ResetrequestId() { requestIdSpecified = false; }
    
    /// <summary>
    /// Keeps any extra fields read from the wire so they are written back on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
