/*
 * An empty protobuf-net contract whose only state is the extension object holding fields read but
 * not declared here.
 */
namespace game.combat.comms {
  using System;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Star")]
  public class Star : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
