using System;
using System.ComponentModel;

namespace com.belvora.net.proto {
  /// <summary>
  /// No fields are known. Everything received is kept as extension data and
  /// written back unchanged.
  /// </summary>
  [Serializable, global::ProtoBuf.ProtoContract(Name=@"GPPlayerBroadcastLocalisedMessage")]
  public class GPPlayerBroadcastLocalisedMessage : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
