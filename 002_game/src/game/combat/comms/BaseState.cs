/*
 * Protobuf message holding a list of ModuleState entries as field 1, plus an extension slot for
 * wire fields the class does not declare.
 */
namespace game.combat.comms {
  using System;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BaseState")]
  public class BaseState : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Created with the object and never replaced, so it is never null and deserialization fills
    /// this same instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ModuleState> _modulestates = new global::System.Collections.Generic.List<ModuleState>();
    [global::ProtoBuf.ProtoMember(1, Name=@"modulestates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ModuleState> modulestates {
      get { return _modulestates; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
