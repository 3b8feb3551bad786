/*
 * Holds one optional unsigned AI mode value as a protobuf-net message at field number 2. A
 * companion flag records whether the value was set, and an extension slot keeps fields the
 * contract doesn't declare.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.combat.comms.client{
[global::System.Serializable, ProtoContract(Name=@"AIMode")]
  public partial class AIMode : IExtensible
  {
    private uint _mode;
    [ProtoMember(2, IsRequired = false, Name=@"mode", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mode
    {
      get { return _mode; }
      set { _mode = value; }
    }
    private bool _modeSpecified;
    public bool modeSpecified
    {
      get { return _modeSpecified; }
      set { _modeSpecified = value;
        // Clearing the flag also resets mode to 0. Assigning mode doesn't set the flag, so both
        // must be set together to mark a value as present.
        if(value == false) mode = default(uint);
      }
    }
    private IExtension  extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
