using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
namespace game.combat.comms{
[global::System.Serializable, ProtoContract(Name=@"BattleState")]
  public partial class BattleState : IExtensible
  {
    /// <summary>
    /// The value is kept apart from the flag that says whether it was sent; Write and Read go by
    /// timeSpecified, not by whether time is zero.
    /// </summary>
    private uint _time;
    /// <summary>
    /// Field 1 as a plain varint; an unsigned number of any size is accepted.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint time
    {
      get { return _time; }
      set { _time = value; }
    }
    private bool _timeSpecified;
    /// <summary>
    /// Setting this to false also resets time to 0, so clearing the flag drops the value as well.
    /// Setting time alone never sets this flag.
    /// </summary>
    public bool timeSpecified
    {
      get { return _timeSpecified; }
      set { _timeSpecified = value;
        // Clearing resets the value, so a later true brings back 0 and not the old value.
        if(value == false) time = default(uint);
      }
    }
    private bool _isfullstate;
    [ProtoMember(2, IsRequired = false, Name=@"isfullstate", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isfullstate
    {
      get { return _isfullstate; }
      set { _isfullstate = value; }
    }
    private bool _isfullstateSpecified;
    public bool isfullstateSpecified
    {
      get { return _isfullstateSpecified; }
      set { _isfullstateSpecified = value;
        if(value == false) isfullstate = default(bool);
      }
    }
    /// <summary>
    /// The list starts empty and not null, so Read can add to it without first making it. A
    /// repeated field has no Specified flag, and an empty list writes nothing.
    /// </summary>
    private List<game.combat.comms.PlayerState> _playerstates = new List<game.combat.comms.PlayerState>();
    [ProtoMember(3, IsRequired = false, Name=@"playerstates", DataFormat = DataFormat.Default)]
    public List<game.combat.comms.PlayerState> playerstates
    {
      get { return _playerstates; }
      // This setter accepts null; Read then fills a new list that is never put back on the
      // instance.
      set { _playerstates = value; }
    }
    private uint _countdownTime;
    [ProtoMember(4, IsRequired = false, Name=@"countdownTime", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint countdownTime
    {
      get { return _countdownTime; }
      set { _countdownTime = value; }
    }
    private bool _countdownTimeSpecified;
    public bool countdownTimeSpecified
    {
      get { return _countdownTimeSpecified; }
      set { _countdownTimeSpecified = value;
        if(value == false) countdownTime = default(uint);
      }
    }
    private uint _battleTime;
    [ProtoMember(5, IsRequired = false, Name=@"battleTime", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battleTime
    {
      get { return _battleTime; }
      set { _battleTime = value; }
    }
    private bool _battleTimeSpecified;
    public bool battleTimeSpecified
    {
      get { return _battleTimeSpecified; }
      set { _battleTimeSpecified = value;
        if(value == false) battleTime = default(uint);
      }
    }
    private uint _battleDuration;
    [ProtoMember(6, IsRequired = false, Name=@"battleDuration", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battleDuration
    {
      get { return _battleDuration; }
      set { _battleDuration = value; }
    }
    private bool _battleDurationSpecified;
    public bool battleDurationSpecified
    {
      get { return _battleDurationSpecified; }
      set { _battleDurationSpecified = value;
        if(value == false) battleDuration = default(uint);
      }
    }
    /// <summary>
    /// FixedSize makes this float take exactly four bytes on the wire. Fields 7, 8, 9 and 18 all
    /// use this layout.
    /// </summary>
    private float _shipsWeightedAverageX;
    [ProtoMember(7, IsRequired = false, Name=@"shipsWeightedAverageX", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float shipsWeightedAverageX
    {
      get { return _shipsWeightedAverageX; }
      set { _shipsWeightedAverageX = value; }
    }
    private bool _shipsWeightedAverageXSpecified;
    public bool shipsWeightedAverageXSpecified
    {
      get { return _shipsWeightedAverageXSpecified; }
      set { _shipsWeightedAverageXSpecified = value;
        if(value == false) shipsWeightedAverageX = default(float);
      }
    }
    private float _shipsWeightedAverageY;
    [ProtoMember(8, IsRequired = false, Name=@"shipsWeightedAverageY", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float shipsWeightedAverageY
    {
      get { return _shipsWeightedAverageY; }
      set { _shipsWeightedAverageY = value; }
    }
    private bool _shipsWeightedAverageYSpecified;
    public bool shipsWeightedAverageYSpecified
    {
      get { return _shipsWeightedAverageYSpecified; }
      set { _shipsWeightedAverageYSpecified = value;
        if(value == false) shipsWeightedAverageY = default(float);
      }
    }
    private float _escapeRadius;
    [ProtoMember(9, IsRequired = false, Name=@"escapeRadius", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float escapeRadius
    {
      get { return _escapeRadius; }
      set { _escapeRadius = value; }
    }
    private bool _escapeRadiusSpecified;
    public bool escapeRadiusSpecified
    {
      get { return _escapeRadiusSpecified; }
      set { _escapeRadiusSpecified = value;
        if(value == false) escapeRadius = default(float);
      }
    }
    /// <summary>
    /// mapId is signed and uses TwosComplement, so a negative id takes the full ten varint bytes.
    /// </summary>
    private int _mapId;
    [ProtoMember(10, IsRequired = false, Name=@"mapId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mapId
    {
      get { return _mapId; }
      set { _mapId = value; }
    }
    private bool _mapIdSpecified;
    public bool mapIdSpecified
    {
      get { return _mapIdSpecified; }
      set { _mapIdSpecified = value;
        if(value == false) mapId = default(int);
      }
    }
    /// <summary>
    /// Field 11 is not used in this contract. A message that holds it keeps it as extension data.
    /// </summary>
    private string _battleLog;
    [ProtoMember(12, IsRequired = false, Name=@"battleLog", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(string))]
    public string battleLog
    {
      get { return _battleLog; }
      set { _battleLog = value; }
    }
    /// <summary>
    /// Clearing this flag sets battleLog back to null.
    /// </summary>
    private bool _battleLogSpecified;
    public bool battleLogSpecified
    {
      get { return _battleLogSpecified; }
      set { _battleLogSpecified = value;
        if(value == false) battleLog = default(string);
      }
    }
    /// <summary>
    /// A nested message has no Specified flag; null means it was not received.
    /// </summary>
    private PingPong _pingResponse;
    [ProtoMember(13, IsRequired = false, Name=@"pingResponse", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PingPong))]
    public PingPong pingResponse
    {
      get { return _pingResponse; }
      set { _pingResponse = value; }
    }
    private BattleConnection _battleConnection;
    [ProtoMember(14, IsRequired = false, Name=@"battleConnection", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(BattleConnection))]
    public BattleConnection battleConnection
    {
      get { return _battleConnection; }
      set { _battleConnection = value; }
    }
    private List<game.combat.comms.SpectatorState> _spectatorstates = new List<game.combat.comms.SpectatorState>();
    [ProtoMember(15, IsRequired = false, Name=@"spectatorstates", DataFormat = DataFormat.Default)]
    public List<game.combat.comms.SpectatorState> spectatorstates
    {
      get { return _spectatorstates; }
      set { _spectatorstates = value; }
    }
    /// <summary>
    /// Field 16 is not used, and neither are 19 and any number above 29; such fields go into the
    /// extension data.
    /// </summary>
    private uint _version;
    [ProtoMember(17, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    private bool _versionSpecified;
    public bool versionSpecified
    {
      get { return _versionSpecified; }
      set { _versionSpecified = value;
        if(value == false) version = default(uint);
      }
    }
    private float _battleRadius;
    [ProtoMember(18, IsRequired = false, Name=@"battleRadius", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float battleRadius
    {
      get { return _battleRadius; }
      set { _battleRadius = value; }
    }
    private bool _battleRadiusSpecified;
    public bool battleRadiusSpecified
    {
      get { return _battleRadiusSpecified; }
      set { _battleRadiusSpecified = value;
        if(value == false) battleRadius = default(float);
      }
    }
    private List<game.combat.comms.Polygon2DState> _clouds = new List<game.combat.comms.Polygon2DState>();
    [ProtoMember(20, IsRequired = false, Name=@"clouds", DataFormat = DataFormat.Default)]
    public List<game.combat.comms.Polygon2DState> clouds
    {
      get { return _clouds; }
      set { _clouds = value; }
    }
    private List<game.combat.comms.ObstacleState> _obstacles = new List<game.combat.comms.ObstacleState>();
    [ProtoMember(21, IsRequired = false, Name=@"obstacles", DataFormat = DataFormat.Default)]
    public List<game.combat.comms.ObstacleState> obstacles
    {
      get { return _obstacles; }
      set { _obstacles = value; }
    }
    private UDPhandshake _udp;
    [ProtoMember(22, IsRequired = false, Name=@"udp", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(UDPhandshake))]
    public UDPhandshake udp
    {
      get { return _udp; }
      set { _udp = value; }
    }
    private int _frameNum;
    [ProtoMember(23, IsRequired = false, Name=@"frameNum", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int frameNum
    {
      get { return _frameNum; }
      set { _frameNum = value; }
    }
    private bool _frameNumSpecified;
    public bool frameNumSpecified
    {
      get { return _frameNumSpecified; }
      set { _frameNumSpecified = value;
        if(value == false) frameNum = default(int);
      }
    }
    private uint _serverTime;
    [ProtoMember(24, IsRequired = false, Name=@"serverTime", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint serverTime
    {
      get { return _serverTime; }
      set { _serverTime = value; }
    }
    private bool _serverTimeSpecified;
    public bool serverTimeSpecified
    {
      get { return _serverTimeSpecified; }
      set { _serverTimeSpecified = value;
        if(value == false) serverTime = default(uint);
      }
    }
    /// <summary>
    /// Bool fields go on the wire as varint 0 or 1 under TwosComplement.
    /// </summary>
    private bool _battleEnd;
    [ProtoMember(25, IsRequired = false, Name=@"battleEnd", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool battleEnd
    {
      get { return _battleEnd; }
      set { _battleEnd = value; }
    }
    private bool _battleEndSpecified;
    public bool battleEndSpecified
    {
      get { return _battleEndSpecified; }
      set { _battleEndSpecified = value;
        if(value == false) battleEnd = default(bool);
      }
    }
    private bool _battleLeave;
    [ProtoMember(26, IsRequired = false, Name=@"battleLeave", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool battleLeave
    {
      get { return _battleLeave; }
      set { _battleLeave = value; }
    }
    private bool _battleLeaveSpecified;
    public bool battleLeaveSpecified
    {
      get { return _battleLeaveSpecified; }
      set { _battleLeaveSpecified = value;
        if(value == false) battleLeave = default(bool);
      }
    }
    private bool _isFvF;
    [ProtoMember(27, IsRequired = false, Name=@"isFvF", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isFvF
    {
      get { return _isFvF; }
      set { _isFvF = value; }
    }
    private bool _isFvFSpecified;
    public bool isFvFSpecified
    {
      get { return _isFvFSpecified; }
      set { _isFvFSpecified = value;
        if(value == false) isFvF = default(bool);
      }
    }
    private bool _isFvB;
    [ProtoMember(28, IsRequired = false, Name=@"isFvB", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isFvB
    {
      get { return _isFvB; }
      set { _isFvB = value; }
    }
    private bool _isFvBSpecified;
    public bool isFvBSpecified
    {
      get { return _isFvBSpecified; }
      set { _isFvBSpecified = value;
        if(value == false) isFvB = default(bool);
      }
    }
    private bool _isBaseEncounter;
    [ProtoMember(29, IsRequired = false, Name=@"isBaseEncounter", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBaseEncounter
    {
      get { return _isBaseEncounter; }
      set { _isBaseEncounter = value; }
    }
    private bool _isBaseEncounterSpecified;
    public bool isBaseEncounterSpecified
    {
      get { return _isBaseEncounterSpecified; }
      set { _isBaseEncounterSpecified = value;
        if(value == false) isBaseEncounter = default(bool);
      }
    }
    /// <summary>
    /// Holds fields that Read did not know. They are written again after the known fields, so a
    /// message passed through keeps them.
    /// </summary>
    private IExtension  extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
