using System;
using ProtoBuf;

namespace game.combat.comms.client
{
  /// <summary>
  /// Nothing stops connect and ping from both being set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UDPClientMessage")]
  public class UDPClientMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A UDPConnect, not the TCP Connect.
    /// </summary>
    private UDPConnect _connect = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"connect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UDPConnect connect
    {
      get { return _connect; }
      set { _connect = value; }
    }
    
    /// <summary>
    /// A UDPPing, not PingPong.
    /// </summary>
    private UDPPing _ping = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ping", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UDPPing ping
    {
      get { return _ping; }
      set { _ping = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
