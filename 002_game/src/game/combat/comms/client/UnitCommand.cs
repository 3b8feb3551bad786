/*
 * Holds a signed unit number and seven nested message references for a protobuf-net message, under
 * numbers 2 to 10. The unit number uses a nullable backing field with a Specified flag, so reading
 * it when unset yields 0. The nested messages need no flag, since a null reference already marks
 * them as absent. Nothing here checks which combination of parts is set: each is serialized on its
 * own under its field number.
 */
using System;
using ProtoBuf;

namespace game.combat.comms.client
{
  /// <summary>
  /// Every member is a separate optional part; any mix may be set and null parts are not sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnitCommand")]
  public class UnitCommand : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tags 1 and 5 are not declared; data under them goes to the extension object.
    /// </summary>
    private int? _unit;
    /// <summary>
    /// unit is signed with TwosComplement, so a negative unit costs ten bytes on the wire while 0
    /// to 127 take one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int unit
    {
      get { return _unit ?? default(int); }
      set { _unit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool unitSpecified
    {
      get { return _unit != null; }
      // Setting unitSpecified true on an unset unit stores 0; setting it false drops the value.
      set { if (value == (_unit == null)) _unit = value ? this.unit : (int?)null; }
    }
    private bool ShouldSerializeunit() { return unitSpecified; }
    private void Resetunit() { unitSpecified = false; }
    
    private Move _move = null;
    /// <summary>
    /// DataFormat.Default writes a nested message length-prefixed, and DefaultValue(null) marks
    /// null as the value that needs no output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"move", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Move move
    {
      get { return _move; }
      set { _move = value; }
    }
    
    private Attack _attack = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Attack attack
    {
      get { return _attack; }
      set { _attack = value; }
    }
    
    private FireAtWillActive _fireAtWillActive = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fireAtWillActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FireAtWillActive fireAtWillActive
    {
      get { return _fireAtWillActive; }
      set { _fireAtWillActive = value; }
    }
    
    private FireActiveAbilitiesWeapon _fireActiveAbilitiesWeapon = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"fireActiveAbilitiesWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FireActiveAbilitiesWeapon fireActiveAbilitiesWeapon
    {
      get { return _fireActiveAbilitiesWeapon; }
      set { _fireActiveAbilitiesWeapon = value; }
    }
    
    private PrimaryTarget _primaryTarget = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"primaryTarget", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PrimaryTarget primaryTarget
    {
      get { return _primaryTarget; }
      set { _primaryTarget = value; }
    }
    
    private CancelAction _cancelAction = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"cancelAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CancelAction cancelAction
    {
      get { return _cancelAction; }
      set { _cancelAction = value; }
    }
    
    private GroupIndex _groupIndex = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"groupIndex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GroupIndex groupIndex
    {
      get { return _groupIndex; }
      set { _groupIndex = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// This is an explicit interface method, so the extension store can't be reached through a
    /// UnitCommand reference without a cast to IExtensible.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
