/*
 * Defines protobuf-net wire messages: an Action envelope with a handler, an id, an opaque byte
 * payload and a timestamp, plus error, generic, time, user-info and authentication messages. Each
 * optional scalar or string field keeps its value in a nullable backing field, so a message can
 * tell "never set" apart from "set to the default". Reading an unset field returns a fallback
 * (zero, false, empty string or a named enum member), while the matching Specified property
 * reports whether the field is really present. protobuf-net calls the ShouldSerialize and Reset
 * methods by naming convention, so only fields that were set are written. Fields read from the
 * wire whose numbers a class does not declare are kept in that class's extension object.
 */
namespace com.belvora.net.proto
{
  using System;
  using System.Collections.Generic;
  
  using ProtoBuf;

  using ProtoBuf.Meta;

  /// <summary>
  /// The numbers in the ProtoMember attributes are the wire identity of each field. Renaming a
  /// property is harmless, but changing or reusing a number breaks exchange with peers that use the
  /// current numbers. Name only sets the schema name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Action")]
  public class Action : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net uses this parameterless constructor to create an instance before it fills
    /// fields from the stream, so every optional field starts out absent.
    /// </summary>
    public Action() {}
    
    /// <summary>
    /// Null means the handler was never set or was cleared. Any assigned value counts as present
    /// and is written, including GATEWAY.
    /// </summary>
    private ActionHandler? _handler;
    /// <summary>
    /// Enum and int fields marked TwosComplement are written as plain varints, so a negative value
    /// takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired 
            = false, Name=@"handler", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ActionHandler handler
    {
      // An absent handler reads as GATEWAY. A reader cannot tell a message sent without a handler
      // from one that named GATEWAY unless it checks handlerSpecified.
      get { return _handler ?? ActionHandler.GATEWAY; }
      set { _handler = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML serialization and property
    /// grids, since it only mirrors the backing field.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool handlerSpecified
    {
      get { return _handler != null; }
      // The setter acts only when the requested state differs from the current one. For example,
      // with _handler null, setting true makes value == (null == null) true, so _handler becomes
      // this.handler, which is GATEWAY, and the field is now written. Setting false while the
      // field is present sets it back to null. Repeating either request changes nothing.
      set { if (value == (_handler== null)) _handler = value ? this.handler : (ActionHandler?)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerializehandler by name before writing field 1, so an unset
    /// handler is left off the wire entirely.
    /// </summary>
    private bool ShouldSerializehandler() { return handlerSpecified; }
    /// <summary>
    /// This is the matching convention hook that protobuf-net uses to clear the field back to
    /// absent.
    /// </summary>
    private void Resethandler() { handlerSpecified = false; }
    
    private int? _actionId;
    [global::ProtoBuf.ProtoMember(2, IsRequired 
            = false, Name=@"actionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int actionId
    {
      // An unset actionId reads as 0. Assigning 0 still marks the field present, so it is written
      // as an explicit zero.
      get { return _actionId ?? default(int); }
      set { _actionId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool actionIdSpecified
    {
      get { return _actionId != null; }
      set { if (value == (_actionId== null)) _actionId = value ? this.actionId : (int?)null; }
    }
    private bool ShouldSerializeactionId() { return actionIdSpecified; }
    private void ResetactionId() { actionIdSpecified = false; }
    
    /// <summary>
    /// payload has no separate backing field, so presence simply means non-null. An absent payload
    /// reads as null, not as an empty array, so callers must check it before reading its length. An
    /// empty array counts as present and is written as a zero-length field. The bytes are carried
    /// as length-delimited data and are not interpreted here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired 
            = false, Name=@"payload", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] payload { get; set; }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool payloadSpecified
    {
      get { return payload != null; }
      set { if (value == (payload== null)) payload = value ? this.payload : null; }
    }
    private bool ShouldSerializepayload() { return payloadSpecified; }
    private void Resetpayload() { payloadSpecified = false; }
    
    /// <summary>
    /// timestamp is an unsigned 64-bit varint. An unset value reads as 0, which only
    /// timestampSpecified can tell apart from an explicit 0.
    /// </summary>
    private ulong? _timestamp;
    [global::ProtoBuf.ProtoMember(4, IsRequired 
            = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong timestamp
    {
      get { return _timestamp ?? default(ulong); }
      set { _timestamp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timestampSpecified
    {
      get { return _timestamp != null; }
      set { if (value == (_timestamp== null)) _timestamp = value ? this.timestamp : (ulong?)null; }
    }
    private bool ShouldSerializetimestamp() { return timestampSpecified; }
    private void Resettimestamp() { timestampSpecified = false; }
    
    /// <summary>
    /// Holds fields read from the wire whose numbers this class does not declare, so they survive a
    /// read-modify-write round trip. It stays null until protobuf-net first needs it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit IExtensible implementation. With createIfMissing false it can return
    /// null when nothing has been stored. With true, Extensible.GetExtensionObject creates the
    /// holder and stores it into extensionObject through the ref.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ErrorResponse pairs a code with a text message, and both fields are optional on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ErrorResponse")]
  public class ErrorResponse : global::ProtoBuf.IExtensible
  {
    public ErrorResponse() {}
    
    private ErrorCodes? _errorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired 
            = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ErrorCodes errorCode
    {
      // A response without an error code reads as CONNECTION_FAILURE. Code that must treat a
      // missing code differently has to check errorCodeSpecified before branching on errorCode.
      get { return _errorCode ?? ErrorCodes.CONNECTION_FAILURE; }
      set { _errorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorCodeSpecified
    {
      get { return _errorCode != null; }
      // Turning this on while the code is absent stores CONNECTION_FAILURE explicitly, so that
      // value is then written as field 1.
      set { if (value == (_errorCode== null)) _errorCode = value ? this.errorCode : (ErrorCodes?)null; }
    }
    private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
    private void ReseterrorCode() { errorCodeSpecified = false; }
    
    private string _errorMessage;
    [global::ProtoBuf.ProtoMember(2, IsRequired 
            = false, Name=@"errorMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string errorMessage
    {
      // An absent message reads as the empty string, never as null. Assigning null through the
      // property makes the field absent again, while assigning "" keeps it present and writes an
      // empty string.
      get { return _errorMessage ?? ""; }
      set { _errorMessage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorMessageSpecified
    {
      get { return _errorMessage != null; }
      set { if (value == (_errorMessage== null)) _errorMessage = value ? this.errorMessage : null; }
    }
    private bool ShouldSerializeerrorMessage() { return errorMessageSpecified; }
    private void ReseterrorMessage() { errorMessageSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// GenericResponse carries only a success flag and a message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GenericResponse")]
  public class GenericResponse : global::ProtoBuf.IExtensible
  {
    public GenericResponse() {}
    
    private bool? _success;
    /// <summary>
    /// Bools use DataFormat.Default, which protobuf-net writes as a varint of 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired 
            = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool success
    {
      // A missing success flag reads as false, the same as an explicit failure. Only
      // successSpecified separates the two cases.
      get { return _success ?? default(bool); }
      set { _success = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool successSpecified
    {
      get { return _success != null; }
      set { if (value == (_success== null)) _success = value ? this.success : (bool?)null; }
    }
    private bool ShouldSerializesuccess() { return successSpecified; }
    private void Resetsuccess() { successSpecified = false; }
    
    private string _message;
    [global::ProtoBuf.ProtoMember(2, IsRequired 
            = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      get { return _message ?? ""; }
      set { _message = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool messageSpecified
    {
      get { return _message != null; }
      // Setting messageSpecified to false discards the stored text. Setting it to true on an
      // absent message stores "" so that an empty string is written.
      set { if (value == (_message== null)) _message = value ? this.message : null; }
    }
    private bool ShouldSerializemessage() { return messageSpecified; }
    private void Resetmessage() { messageSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// TimeValue wraps one optional unsigned 64-bit timestamp in field 1, encoded the same way as
  /// field 4 of Action.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimeValue")]
  public class TimeValue : global::ProtoBuf.IExtensible
  {
    public TimeValue() {}
    
    private ulong? _timestamp;
    [global::ProtoBuf.ProtoMember(1, IsRequired 
            = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong timestamp
    {
      get { return _timestamp ?? default(ulong); }
      set { _timestamp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timestampSpecified
    {
      get { return _timestamp != null; }
      set { if (value == (_timestamp== null)) _timestamp = value ? this.timestamp : (ulong?)null; }
    }
    private bool ShouldSerializetimestamp() { return timestampSpecified; }
    private void Resettimestamp() { timestampSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// UserInfo holds ten optional scalar or string fields numbered 1 through 10, plus one repeated
  /// field numbered 11. Each optional field follows the same presence rules as in Action.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfo")]
  public class UserInfo : global::ProtoBuf.IExtensible
  {
    public UserInfo() {}
    
    private SocialNetwork? _socialNetwork;
    [global::ProtoBuf.ProtoMember(1, IsRequired 
            = false, Name=@"socialNetwork", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SocialNetwork socialNetwork
    {
      // socialNetwork, authPlatform and devicePlatform all use the SocialNetwork enum, and each
      // reads as fbg when unset. Use the Specified flags to detect a real value.
      get { return _socialNetwork ?? SocialNetwork.fbg; }
      set { _socialNetwork = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool socialNetworkSpecified
    {
      get { return _socialNetwork != null; }
      set { if (value == (_socialNetwork== null)) _socialNetwork = value ? this.socialNetwork : (SocialNetwork?)null; }
    }
    private bool ShouldSerializesocialNetwork() { return socialNetworkSpecified; }
    private void ResetsocialNetwork() { socialNetworkSpecified = false; }
    
    private string _authType;
    [global::ProtoBuf.ProtoMember(2, IsRequired 
            = false, Name=@"authType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string authType
    {
      get { return _authType ?? ""; }
      set { _authType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool authTypeSpecified
    {
      get { return _authType != null; }
      set { if (value == (_authType== null)) _authType = value ? this.authType : null; }
    }
    private bool ShouldSerializeauthType() { return authTypeSpecified; }
    private void ResetauthType() { authTypeSpecified = false; }
    
    private string _authData;
    [global::ProtoBuf.ProtoMember(3, IsRequired 
            = false, Name=@"authData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string authData
    {
      // authData, like every string field here, reads as "" when absent. Its text is passed
      // through unchanged in both directions.
      get { return _authData ?? ""; }
      set { _authData = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool authDataSpecified
    {
      get { return _authData != null; }
      set { if (value == (_authData== null)) _authData = value ? this.authData : null; }
    }
    private bool ShouldSerializeauthData() { return authDataSpecified; }
    private void ResetauthData() { authDataSpecified = false; }
    
    private string _clientIp;
    [global::ProtoBuf.ProtoMember(4, IsRequired 
            = false, Name=@"clientIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clientIp
    {
      get { return _clientIp ?? ""; }
      set { _clientIp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clientIpSpecified
    {
      get { return _clientIp != null; }
      set { if (value == (_clientIp== null)) _clientIp = value ? this.clientIp : null; }
    }
    private bool ShouldSerializeclientIp() { return clientIpSpecified; }
    private void ResetclientIp() { clientIpSpecified = false; }
    
    private string _trackingIds;
    [global::ProtoBuf.ProtoMember(5, IsRequired 
            = false, Name=@"trackingIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string trackingIds
    {
      get { return _trackingIds ?? ""; }
      set { _trackingIds = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool trackingIdsSpecified
    {
      get { return _trackingIds != null; }
      set { if (value == (_trackingIds== null)) _trackingIds = value ? this.trackingIds : null; }
    }
    private bool ShouldSerializetrackingIds() { return trackingIdsSpecified; }
    private void ResettrackingIds() { trackingIdsSpecified = false; }
    
    private int? _clientVersion;
    [global::ProtoBuf.ProtoMember(6, IsRequired 
            = false, Name=@"clientVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int clientVersion
    {
      // clientVersion is a signed int varint, and an unset value reads as 0.
      get { return _clientVersion ?? default(int); }
      set { _clientVersion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clientVersionSpecified
    {
      get { return _clientVersion != null; }
      set { if (value == (_clientVersion== null)) _clientVersion = value ? this.clientVersion : (int?)null; }
    }
    private bool ShouldSerializeclientVersion() { return clientVersionSpecified; }
    private void ResetclientVersion() { clientVersionSpecified = false; }
    
    private string _clientTechnology;
    [global::ProtoBuf.ProtoMember(7, IsRequired 
            = false, Name=@"clientTechnology", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clientTechnology
    {
      get { return _clientTechnology ?? ""; }
      set { _clientTechnology = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clientTechnologySpecified
    {
      get { return _clientTechnology != null; }
      set { if (value == (_clientTechnology== null)) _clientTechnology = value ? this.clientTechnology : null; }
    }
    private bool ShouldSerializeclientTechnology() { return clientTechnologySpecified; }
    private void ResetclientTechnology() { clientTechnologySpecified = false; }
    
    private SocialNetwork? _authPlatform;
    [global::ProtoBuf.ProtoMember(8, IsRequired 
            = false, Name=@"authPlatform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SocialNetwork authPlatform
    {
      get { return _authPlatform ?? SocialNetwork.fbg; }
      set { _authPlatform = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool authPlatformSpecified
    {
      get { return _authPlatform != null; }
      set { if (value == (_authPlatform== null)) _authPlatform = value ? this.authPlatform : (SocialNetwork?)null; }
    }
    private bool ShouldSerializeauthPlatform() { return authPlatformSpecified; }
    private void ResetauthPlatform() { authPlatformSpecified = false; }
    
    private SocialNetwork? _devicePlatform;
    [global::ProtoBuf.ProtoMember(9, IsRequired 
            = false, Name=@"devicePlatform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SocialNetwork devicePlatform
    {
      get { return _devicePlatform ?? SocialNetwork.fbg; }
      set { _devicePlatform = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool devicePlatformSpecified
    {
      get { return _devicePlatform != null; }
      set { if (value == (_devicePlatform== null)) _devicePlatform = value ? this.devicePlatform : (SocialNetwork?)null; }
    }
    private bool ShouldSerializedevicePlatform() { return devicePlatformSpecified; }
    private void ResetdevicePlatform() { devicePlatformSpecified = false; }
    
    private string _clientBuildVersion;
    [global::ProtoBuf.ProtoMember(10, IsRequired 
            = false, Name=@"clientBuildVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clientBuildVersion
    {
      get { return _clientBuildVersion ?? ""; }
      set { _clientBuildVersion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clientBuildVersionSpecified
    {
      get { return _clientBuildVersion != null; }
      set { if (value == (_clientBuildVersion== null)) _clientBuildVersion = value ? this.clientBuildVersion : null; }
    }
    private bool ShouldSerializeclientBuildVersion() { return clientBuildVersionSpecified; }
    private void ResetclientBuildVersion() { clientBuildVersionSpecified = false; }
    
    /// <summary>
    /// The list is created once and is readonly, and the property has no setter. protobuf-net adds
    /// each decoded item to this existing list, and callers fill it through Add rather than
    /// replacing it. Merging into an instance that already has items appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ConnectFunnel> _connectInfo = new global::System.Collections.Generic.List<ConnectFunnel>();
    /// <summary>
    /// A repeated field has no IsRequired setting or Specified companion because it has no presence
    /// flag. An empty list writes nothing for field 11.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"connectInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ConnectFunnel> connectInfo
    {
      get { return _connectInfo; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// AuthenticationResponse has six optional fields, and each one falls back to false or "" when
  /// absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuthenticationResponse")]
  public class AuthenticationResponse : global::ProtoBuf.IExtensible
  {
    public AuthenticationResponse() {}
    
    private bool? _authenticated;
    [global::ProtoBuf.ProtoMember(1, IsRequired 
            = false, Name=@"authenticated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool authenticated
    {
      // A missing authenticated flag reads as false, so an absent field and an explicit false look
      // the same unless authenticatedSpecified is checked.
      get { return _authenticated ?? default(bool); }
      set { _authenticated = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool authenticatedSpecified
    {
      get { return _authenticated != null; }
      set { if (value == (_authenticated== null)) _authenticated = value ? this.authenticated : (bool?)null; }
    }
    private bool ShouldSerializeauthenticated() { return authenticatedSpecified; }
    private void Resetauthenticated() { authenticatedSpecified = false; }
    
    private string _code;
    [global::ProtoBuf.ProtoMember(2, IsRequired 
            = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code
    {
      get { return _code ?? ""; }
      set { _code = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool codeSpecified
    {
      get { return _code != null; }
      set { if (value == (_code== null)) _code = value ? this.code : null; }
    }
    private bool ShouldSerializecode() { return codeSpecified; }
    private void Resetcode() { codeSpecified = false; }
    
    private string _playerid;
    [global::ProtoBuf.ProtoMember(3, IsRequired 
            = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerid
    {
      get { return _playerid ?? ""; }
      set { _playerid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool playeridSpecified
    {
      get { return _playerid != null; }
      set { if (value == (_playerid== null)) _playerid = value ? this.playerid : null; }
    }
    private bool ShouldSerializeplayerid() { return playeridSpecified; }
    private void Resetplayerid() { playeridSpecified = false; }
    
    private bool? _isNew;
    [global::ProtoBuf.ProtoMember(4, IsRequired 
            = false, Name=@"isNew", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isNew
    {
      // An absent isNew likewise reads as false, and only isNewSpecified shows whether the peer
      // sent it.
      get { return _isNew ?? default(bool); }
      set { _isNew = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isNewSpecified
    {
      get { return _isNew != null; }
      set { if (value == (_isNew== null)) _isNew = value ? this.isNew : (bool?)null; }
    }
    private bool ShouldSerializeisNew() { return isNewSpecified; }
    private void ResetisNew() { isNewSpecified = false; }
    
    private string _redirectNodeId;
    [global::ProtoBuf.ProtoMember(5, IsRequired 
            = false, Name=@"redirectNodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string redirectNodeId
    {
      // An unset redirectNodeId reads as "". Checking redirectNodeIdSpecified is not the same as
      // checking for a non-empty string, because a peer can send an explicit empty value.
      get { return _redirectNodeId ?? ""; }
      set { _redirectNodeId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool redirectNodeIdSpecified
    {
      get { return _redirectNodeId != null; }
      set { if (value == (_redirectNodeId== null)) _redirectNodeId = value ? this.redirectNodeId : null; }
    }
    private bool ShouldSerializeredirectNodeId() { return redirectNodeIdSpecified; }
    private void ResetredirectNodeId() { redirectNodeIdSpecified = false; }
    
    private string _sessionId;
    [global::ProtoBuf.ProtoMember(6, IsRequired 
            = false, Name=@"sessionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sessionId
    {
      // An unset sessionId reads as "", and assigning null clears it back to absent.
      get { return _sessionId ?? ""; }
      set { _sessionId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sessionIdSpecified
    {
      get { return _sessionId != null; }
      set { if (value == (_sessionId== null)) _sessionId = value ? this.sessionId : null; }
    }
    private bool ShouldSerializesessionId() { return sessionIdSpecified; }
    private void ResetsessionId() { sessionIdSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
