using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.combat.comms{
[global::System.Serializable, ProtoContract(Name=@"BeamState")]
  public partial class BeamState : IExtensible
  {
    /// <summary>
    /// BeamState numbers skip 10 and 11; data sent under those numbers ends up in the extension
    /// data.
    /// </summary>
    private uint _id;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Write puts out id only when this flag is true, so an id of 0 still gets sent if the flag is
    /// set.
    /// </summary>
    private bool _idSpecified;
    public bool idSpecified
    {
      get { return _idSpecified; }
      set { _idSpecified = value;
        if(value == false) id = default(uint);
      }
    }
    private bool _active;
    [ProtoMember(2, IsRequired = false, Name=@"active", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool active
    {
      get { return _active; }
      set { _active = value; }
    }
    private bool _activeSpecified;
    public bool activeSpecified
    {
      get { return _activeSpecified; }
      set { _activeSpecified = value;
        if(value == false) active = default(bool);
      }
    }
    private uint _targetId;
    [ProtoMember(3, IsRequired = false, Name=@"targetId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint targetId
    {
      get { return _targetId; }
      set { _targetId = value; }
    }
    private bool _targetIdSpecified;
    public bool targetIdSpecified
    {
      get { return _targetIdSpecified; }
      set { _targetIdSpecified = value;
        if(value == false) targetId = default(uint);
      }
    }
    /// <summary>
    /// Fields 4, 5 and 12 are fixed four-byte floats.
    /// </summary>
    private float _firePosX;
    [ProtoMember(4, IsRequired = false, Name=@"firePosX", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float firePosX
    {
      get { return _firePosX; }
      set { _firePosX = value; }
    }
    private bool _firePosXSpecified;
    public bool firePosXSpecified
    {
      get { return _firePosXSpecified; }
      set { _firePosXSpecified = value;
        if(value == false) firePosX = default(float);
      }
    }
    private float _firePosY;
    [ProtoMember(5, IsRequired = false, Name=@"firePosY", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float firePosY
    {
      get { return _firePosY; }
      set { _firePosY = value; }
    }
    private bool _firePosYSpecified;
    public bool firePosYSpecified
    {
      get { return _firePosYSpecified; }
      set { _firePosYSpecified = value;
        if(value == false) firePosY = default(float);
      }
    }
    private bool _targetShielded;
    [ProtoMember(6, IsRequired = false, Name=@"targetShielded", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool targetShielded
    {
      get { return _targetShielded; }
      set { _targetShielded = value; }
    }
    private bool _targetShieldedSpecified;
    public bool targetShieldedSpecified
    {
      get { return _targetShieldedSpecified; }
      set { _targetShieldedSpecified = value;
        if(value == false) targetShielded = default(bool);
      }
    }
    private bool _shipVsShip;
    [ProtoMember(7, IsRequired = false, Name=@"shipVsShip", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool shipVsShip
    {
      get { return _shipVsShip; }
      set { _shipVsShip = value; }
    }
    private bool _shipVsShipSpecified;
    public bool shipVsShipSpecified
    {
      get { return _shipVsShipSpecified; }
      set { _shipVsShipSpecified = value;
        if(value == false) shipVsShip = default(bool);
      }
    }
    private bool _targetIsShip;
    [ProtoMember(8, IsRequired = false, Name=@"targetIsShip", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool targetIsShip
    {
      get { return _targetIsShip; }
      set { _targetIsShip = value; }
    }
    private bool _targetIsShipSpecified;
    public bool targetIsShipSpecified
    {
      get { return _targetIsShipSpecified; }
      set { _targetIsShipSpecified = value;
        if(value == false) targetIsShip = default(bool);
      }
    }
    private bool _maxRangeTargetPos;
    [ProtoMember(9, IsRequired = false, Name=@"maxRangeTargetPos", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool maxRangeTargetPos
    {
      get { return _maxRangeTargetPos; }
      set { _maxRangeTargetPos = value; }
    }
    private bool _maxRangeTargetPosSpecified;
    public bool maxRangeTargetPosSpecified
    {
      get { return _maxRangeTargetPosSpecified; }
      set { _maxRangeTargetPosSpecified = value;
        if(value == false) maxRangeTargetPos = default(bool);
      }
    }
    private float _maxRange;
    [ProtoMember(12, IsRequired = false, Name=@"maxRange", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float maxRange
    {
      get { return _maxRange; }
      set { _maxRange = value; }
    }
    private bool _maxRangeSpecified;
    public bool maxRangeSpecified
    {
      get { return _maxRangeSpecified; }
      set { _maxRangeSpecified = value;
        if(value == false) maxRange = default(float);
      }
    }
    private uint _ownerId;
    [ProtoMember(13, IsRequired = false, Name=@"ownerId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ownerId
    {
      get { return _ownerId; }
      set { _ownerId = value; }
    }
    private bool _ownerIdSpecified;
    public bool ownerIdSpecified
    {
      get { return _ownerIdSpecified; }
      set { _ownerIdSpecified = value;
        if(value == false) ownerId = default(uint);
      }
    }
    private uint _slotId;
    [ProtoMember(14, IsRequired = false, Name=@"slotId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint slotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }
    private bool _slotIdSpecified;
    public bool slotIdSpecified
    {
      get { return _slotIdSpecified; }
      set { _slotIdSpecified = value;
        if(value == false) slotId = default(uint);
      }
    }
    /// <summary>
    /// beamtype is a string field; Write leaves it out when the flag is set but the value is null.
    /// </summary>
    private string _beamtype;
    [ProtoMember(15, IsRequired = false, Name=@"beamtype", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(string))]
    public string beamtype
    {
      get { return _beamtype; }
      set { _beamtype = value; }
    }
    private bool _beamtypeSpecified;
    /// <summary>
    /// Clearing this flag sets beamtype to null.
    /// </summary>
    public bool beamtypeSpecified
    {
      get { return _beamtypeSpecified; }
      set { _beamtypeSpecified = value;
        if(value == false) beamtype = default(string);
      }
    }
    private IExtension  extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
