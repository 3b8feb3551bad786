using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.combat.comms{
[global::System.Serializable, ProtoContract(Name=@"BuffSwitch")]
  public partial class BuffSwitch : IExtensible
  {
    /// <summary>
    /// A null iconId is not written even when iconIdSpecified is true.
    /// </summary>
    private string _iconId;
    [ProtoMember(1, IsRequired = false, Name=@"iconId", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(string))]
    public string iconId
    {
      get { return _iconId; }
      set { _iconId = value; }
    }
    private bool _iconIdSpecified;
    public bool iconIdSpecified
    {
      get { return _iconIdSpecified; }
      set { _iconIdSpecified = value;
        if(value == false) iconId = default(string);
      }
    }
    /// <summary>
    /// on defaults to false; only onSpecified tells an explicit false apart from no value.
    /// </summary>
    private bool _on;
    [ProtoMember(2, IsRequired = false, Name=@"on", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool on
    {
      get { return _on; }
      set { _on = value; }
    }
    private bool _onSpecified;
    public bool onSpecified
    {
      get { return _onSpecified; }
      set { _onSpecified = value;
        if(value == false) on = default(bool);
      }
    }
    private IExtension  extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
