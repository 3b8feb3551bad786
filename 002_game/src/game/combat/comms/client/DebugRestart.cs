/*
 * Declares a protobuf-net message with no fields, so only its type carries meaning. It keeps just
 * a holder for unrecognized fields.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace game.combat.comms.client
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DebugRestart")]
  public class DebugRestart : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
