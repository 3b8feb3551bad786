using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.combat.comms.client{
[global::System.Serializable, ProtoContract(Name=@"ClientReady")]
  public partial class ClientReady : IExtensible
  {
    /// <summary>
    /// userId is a signed int sent as a plain varint.
    /// </summary>
    private int _userId;
    [ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private bool _userIdSpecified;
    /// <summary>
    /// Clearing this flag resets userId to 0.
    /// </summary>
    public bool userIdSpecified
    {
      get { return _userIdSpecified; }
      set { _userIdSpecified = value;
        if(value == false) userId = default(int);
      }
    }
    private IExtension  extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
