/*
 * Holds one optional signed target value as a protobuf-net message at field number 1. A flag
 * records whether it was set, and an extension slot keeps undeclared fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.combat.comms.client{
[global::System.Serializable, ProtoContract(Name=@"Attack")]
  public partial class Attack : IExtensible
  {
    private int _target;
    /// <summary>
    /// TwosComplement writes a plain varint rather than zigzag, so a target of -1 takes ten bytes
    /// on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"target", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int target
    {
      get { return _target; }
      set { _target = value; }
    }
    private bool _targetSpecified;
    public bool targetSpecified
    {
      get { return _targetSpecified; }
      set { _targetSpecified = value;
        // Clearing the flag resets target to 0, but setting target leaves the flag unchanged.
        if(value == false) target = default(int);
      }
    }
    private IExtension  extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
