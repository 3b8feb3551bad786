/*
 * Wraps combat-channel payloads in one envelope. Each property is a nested message under its own
 * field number, and null means that payload is absent. protobuf-net writes only the non-null
 * members, so a receiver finds which payloads arrived by checking which properties are non-null.
 * Nothing in the class clears the other properties when one is set, so more than one payload can
 * be present at once.
 */
using System;
using System.ComponentModel;

namespace com.belvora.net.proto {
  [Serializable, global::ProtoBuf.ProtoContract(Name=@"GPCombatMessage")]
  public class GPCombatMessage : global::ProtoBuf.IExtensible
  {
    public GPCombatMessage() {}
    
    /// <summary>
    /// Null marks the payload as absent. DefaultValue(null) declares null as the default to the
    /// component model.
    /// </summary>
    private GPCombatPing _ping = null;
    /// <summary>
    /// Nested messages are written length-delimited, so this field starts with tag byte 0x0A (field
    /// 1, wire type 2), followed by the byte length of the ping message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPCombatPing ping
    {
      get { return _ping; }
      set { _ping = value; }
    }
    private GPCombatPong _pong = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pong", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPCombatPong pong
    {
      get { return _pong; }
      set { _pong = value; }
    }
    /// <summary>
    /// Message fields have no Specified flag; presence is simply whether the reference is non-null.
    /// </summary>
    private GPCombatRequest _combatRequest = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"combatRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPCombatRequest combatRequest
    {
      get { return _combatRequest; }
      set { _combatRequest = value; }
    }
    private GPCombatSectorResponse _sectorResponse = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sectorResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPCombatSectorResponse sectorResponse
    {
      get { return _sectorResponse; }
      set { _sectorResponse = value; }
    }
    private GPCombatBaseResponse _baseResponse = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"baseResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPCombatBaseResponse baseResponse
    {
      get { return _baseResponse; }
      set { _baseResponse = value; }
    }
    /// <summary>
    /// Holds a GPCombatCreateBattleRequest, whose own optional fields decide what goes inside this
    /// length-delimited field 6.
    /// </summary>
    private GPCombatCreateBattleRequest _createBattleRequest = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"createBattleRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPCombatCreateBattleRequest createBattleRequest
    {
      get { return _createBattleRequest; }
      set { _createBattleRequest = value; }
    }
    private GPServerBroadcastMessage _serverBroadcastMessage = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"serverBroadcastMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPServerBroadcastMessage serverBroadcastMessage
    {
      get { return _serverBroadcastMessage; }
      set { _serverBroadcastMessage = value; }
    }
    /// <summary>
    /// Field 8 carries the tutorial variant. Assigning it does not clear createBattleRequest, so
    /// both can be sent together.
    /// </summary>
    private GPCombatCreateTutorialBattleRequest _createTutorialBattleRequest = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"createTutorialBattleRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPCombatCreateTutorialBattleRequest createTutorialBattleRequest
    {
      get { return _createTutorialBattleRequest; }
      set { _createTutorialBattleRequest = value; }
    }
    /// <summary>
    /// Fields 9 and 10 hold a flags-status request and a flags-status response, both of which carry
    /// a requestId string.
    /// </summary>
    private GPGetGameFlagsStatusRequest _getGameFlagsStatusRequest = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"getGameFlagsStatusRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPGetGameFlagsStatusRequest getGameFlagsStatusRequest
    {
      get { return _getGameFlagsStatusRequest; }
      set { _getGameFlagsStatusRequest = value; }
    }
    private GPGameFlagsStatusResponse _gameFlagsStatusResponse = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"gameFlagsStatusResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPGameFlagsStatusResponse gameFlagsStatusResponse
    {
      get { return _gameFlagsStatusResponse; }
      set { _gameFlagsStatusResponse = value; }
    }
    /// <summary>
    /// Numbered 15, after a gap from 10. Field numbers up to 15 still fit in a one-byte tag; number
    /// 15 with wire type 2 gives 0x7A.
    /// </summary>
    private GPCombatTestConnection _testConnection = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"testConnection", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPCombatTestConnection testConnection
    {
      get { return _testConnection; }
      set { _testConnection = value; }
    }
    /// <summary>
    /// Keeps wire fields this envelope has no property for, such as numbers 11 to 14, so passing a
    /// message through does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
