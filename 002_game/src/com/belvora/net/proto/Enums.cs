/*
 * Declares four protobuf-net enums that fix the integer codes this program and its peers exchange:
 * a status and error code table, a message action kind, a server broadcast command kind and a
 * network identifier. Every member carries a ProtoEnum attribute whose Name and Value repeat the
 * member's own name and number, so the C# name, the schema name and the wire number agree. No enum
 * has a member with value 0, so default(T) or an unset field holds a number with no named member.
 * The types hold only constants and no logic.
 */
namespace com.belvora.net.proto
{
  /// <summary>
  /// Codes are grouped in numeric blocks by name prefix: 1100 alone, 2100 to 2110 for map and MOVE,
  /// 2200 to 2219 for ATTACK, 2300 to 2307 for PLATOON, 3100 to 3103 for tournament, 4000 to 4018
  /// for MASTER, and 5000 alone. Protobuf writes only the number, so renumbering a member changes
  /// what every peer using the same schema reads; a new code needs a number no member uses yet.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"ErrorCodes")]
  public enum ErrorCodes
  {
    
    /// <summary>
    /// Sole member of the 1100 block; the next code starts at 2100.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"CONNECTION_FAILURE", Value = 1100)]
    CONNECTION_FAILURE = 1100,
    
    /// <summary>
    /// The map and move block runs from 2100 to 2110 with no gaps, eleven members.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_CONNECTED_TO_MAP", Value = 2100)]
    NOT_CONNECTED_TO_MAP = 2100,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GET_PATH_ERROR", Value = 2101)]
    GET_PATH_ERROR = 2101,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MOVE_NOT_READY", Value = 2102)]
    MOVE_NOT_READY = 2102,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MOVE_TARGET_NOT_PLAYING", Value = 2103)]
    MOVE_TARGET_NOT_PLAYING = 2103,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MOVE_TARGET_IN_SAME_MAP", Value = 2104)]
    MOVE_TARGET_IN_SAME_MAP = 2104,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MOVE_TARGET_NOT_FRIEND", Value = 2105)]
    MOVE_TARGET_NOT_FRIEND = 2105,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MOVE_TARGET_MAP_FULL", Value = 2106)]
    MOVE_TARGET_MAP_FULL = 2106,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MOVE_CURRENTLY_IN_BATTLE", Value = 2107)]
    MOVE_CURRENTLY_IN_BATTLE = 2107,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MOVE_FAILED_TO_REMOVE_ENTITIES", Value = 2108)]
    MOVE_FAILED_TO_REMOVE_ENTITIES = 2108,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MOVE_FAILED_TO_UNLOCK_ENTITIES", Value = 2109)]
    MOVE_FAILED_TO_UNLOCK_ENTITIES = 2109,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MOVE_SECTOR_DOES_NOT_EXIST", Value = 2110)]
    MOVE_SECTOR_DOES_NOT_EXIST = 2110,
    
    /// <summary>
    /// ATTACK_VALID and ATTACK_VALID_SCOUT share this enum with codes named as failures, so a
    /// caller cannot treat every ErrorCodes value as a failure and has to compare against these
    /// members.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_VALID", Value = 2200)]
    ATTACK_VALID = 2200,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_INVALID", Value = 2201)]
    ATTACK_INVALID = 2201,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_NO_PLATOONS", Value = 2202)]
    ATTACK_NO_PLATOONS = 2202,
    
    /// <summary>
    /// The attack block skips 2203, and 2204 follows 2202 directly. A cast such as (ErrorCodes)2203
    /// gives a value with no name, and Enum.IsDefined returns false for it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_TARGET_UNDER_DP", Value = 2204)]
    ATTACK_TARGET_UNDER_DP = 2204,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_TARGET_TOO_LOW_LEVEL", Value = 2205)]
    ATTACK_TARGET_TOO_LOW_LEVEL = 2205,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_TARGET_HIGHER_LEVEL", Value = 2206)]
    ATTACK_TARGET_HIGHER_LEVEL = 2206,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_TARGET_NOT_HIGH_ENOUGH", Value = 2207)]
    ATTACK_TARGET_NOT_HIGH_ENOUGH = 2207,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_TARGET_IS_OCCUPIED", Value = 2208)]
    ATTACK_TARGET_IS_OCCUPIED = 2208,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_VALID_SCOUT", Value = 2209)]
    ATTACK_VALID_SCOUT = 2209,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_INVALID_SCOUT", Value = 2210)]
    ATTACK_INVALID_SCOUT = 2210,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_TARGET_DESTROYED", Value = 2211)]
    ATTACK_TARGET_DESTROYED = 2211,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_TARGET_BEING_ATTACKED", Value = 2212)]
    ATTACK_TARGET_BEING_ATTACKED = 2212,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_TARGET_ATTACKING", Value = 2213)]
    ATTACK_TARGET_ATTACKING = 2213,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_TARGET_LOCKED", Value = 2214)]
    ATTACK_TARGET_LOCKED = 2214,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_COMBAT_SERVER_DOWN", Value = 2215)]
    ATTACK_COMBAT_SERVER_DOWN = 2215,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_COMBAT_SERVER_FAILURE", Value = 2216)]
    ATTACK_COMBAT_SERVER_FAILURE = 2216,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_FRAMEWORK_FAILURE", Value = 2217)]
    ATTACK_FRAMEWORK_FAILURE = 2217,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_DELAYED", Value = 2218)]
    ATTACK_DELAYED = 2218,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ATTACK_TARGET_IN_EVENT", Value = 2219)]
    ATTACK_TARGET_IN_EVENT = 2219,
    
    /// <summary>
    /// Platoon block, 2300 to 2307, with no gaps; as in the attack block, the member named VALID is
    /// the block's first number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"PLATOON_VALID", Value = 2300)]
    PLATOON_VALID = 2300,
    
    [global::ProtoBuf.ProtoEnum(Name = @"PLATOON_INVALID_PLACEMENT", Value = 2301)]
    PLATOON_INVALID_PLACEMENT = 2301,
    
    [global::ProtoBuf.ProtoEnum(Name = @"PLATOON_MAX_DEPLOYED_REACHED", Value = 2302)]
    PLATOON_MAX_DEPLOYED_REACHED = 2302,
    
    [global::ProtoBuf.ProtoEnum(Name = @"PLATOON_BEYOND_CAPACITY", Value = 2303)]
    PLATOON_BEYOND_CAPACITY = 2303,
    
    [global::ProtoBuf.ProtoEnum(Name = @"PLATOON_FAILED_TO_LOAD_UNITS", Value = 2304)]
    PLATOON_FAILED_TO_LOAD_UNITS = 2304,
    
    [global::ProtoBuf.ProtoEnum(Name = @"PLATOON_SOURCE_LOCKED", Value = 2305)]
    PLATOON_SOURCE_LOCKED = 2305,
    
    [global::ProtoBuf.ProtoEnum(Name = @"PLATOON_SOURCE_ATTACKING", Value = 2306)]
    PLATOON_SOURCE_ATTACKING = 2306,
    
    [global::ProtoBuf.ProtoEnum(Name = @"PLATOON_INVALID", Value = 2307)]
    PLATOON_INVALID = 2307,
    
    /// <summary>
    /// Tournament codes 3100 to 3103 sit in their own thousand, apart from the map-level codes in
    /// the 2000s.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"NOT_IN_TOURNAMENT", Value = 3100)]
    NOT_IN_TOURNAMENT = 3100,
    
    [global::ProtoBuf.ProtoEnum(Name = @"INVALID_TOURNAMENT_ID", Value = 3101)]
    INVALID_TOURNAMENT_ID = 3101,
    
    [global::ProtoBuf.ProtoEnum(Name = @"TOURNAMENT_FULL", Value = 3102)]
    TOURNAMENT_FULL = 3102,
    
    [global::ProtoBuf.ProtoEnum(Name = @"TOURNAMENT_CLOSED", Value = 3103)]
    TOURNAMENT_CLOSED = 3103,
    
    /// <summary>
    /// The MASTER block runs without gaps from 4000 to 4018, nineteen members.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_SYSTEM_ERROR", Value = 4000)]
    MASTER_SYSTEM_ERROR = 4000,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_ILLEGAL_STATE", Value = 4001)]
    MASTER_ILLEGAL_STATE = 4001,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_GROUP_NOTFOUND", Value = 4002)]
    MASTER_GROUP_NOTFOUND = 4002,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_GROUP_FULL", Value = 4003)]
    MASTER_GROUP_FULL = 4003,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_GROUP_USER_NOTFOUND", Value = 4004)]
    MASTER_GROUP_USER_NOTFOUND = 4004,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_GROUP_NOTALLOWED", Value = 4005)]
    MASTER_GROUP_NOTALLOWED = 4005,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_QUEUE_NOTFOUND", Value = 4006)]
    MASTER_QUEUE_NOTFOUND = 4006,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_QUEUE_FULL", Value = 4007)]
    MASTER_QUEUE_FULL = 4007,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_QUEUE_NOTALLOWED", Value = 4008)]
    MASTER_QUEUE_NOTALLOWED = 4008,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_QUEUE_BLOCK_NOTFOUND", Value = 4009)]
    MASTER_QUEUE_BLOCK_NOTFOUND = 4009,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_BUILDER_FW_TIMEOUT", Value = 4010)]
    MASTER_BUILDER_FW_TIMEOUT = 4010,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_BUILDER_INSTANCE_TIMEOUT", Value = 4011)]
    MASTER_BUILDER_INSTANCE_TIMEOUT = 4011,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_USER_NOTALLOWED", Value = 4012)]
    MASTER_USER_NOTALLOWED = 4012,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_USER_NOTFOUND", Value = 4013)]
    MASTER_USER_NOTFOUND = 4013,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_INSTANCE_NOTFOUND", Value = 4014)]
    MASTER_INSTANCE_NOTFOUND = 4014,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_INSTANCE_FULL", Value = 4015)]
    MASTER_INSTANCE_FULL = 4015,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_INSTANCE_NOTALLOWED", Value = 4016)]
    MASTER_INSTANCE_NOTALLOWED = 4016,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_SHIM_NOCAPACITY", Value = 4017)]
    MASTER_SHIM_NOCAPACITY = 4017,
    
    [global::ProtoBuf.ProtoEnum(Name = @"MASTER_REGION_INVALID", Value = 4018)]
    MASTER_REGION_INVALID = 4018,
    
    /// <summary>
    /// Highest code and last member, so it has no trailing comma; a member added after it needs one
    /// on this line.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"GP_UNKNOWN_MESSAGE", Value = 5000)]
    GP_UNKNOWN_MESSAGE = 5000
  }
  
  /// <summary>
  /// Action kinds are numbered 1 to 15 with no gaps. Several names pair a MESSAGE with a RESPONSE
  /// on the next number (2 and 3, 4 and 5, 11 and 12, 13 and 14), while HELLO_WORLD at 1 pairs by
  /// name with HELLO_RESPONSE at 6, five numbers apart.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"GPActions")]
  public enum GPActions
  {
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_HELLO_WORLD", Value = 1)]
    GP_HELLO_WORLD = 1,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_BASE_MESSAGE", Value = 2)]
    GP_BASE_MESSAGE = 2,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_BASE_RESPONSE", Value = 3)]
    GP_BASE_RESPONSE = 3,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_SECTOR_MESSAGE", Value = 4)]
    GP_SECTOR_MESSAGE = 4,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_SECTOR_RESPONSE", Value = 5)]
    GP_SECTOR_RESPONSE = 5,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_HELLO_RESPONSE", Value = 6)]
    GP_HELLO_RESPONSE = 6,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_SERVER_BROADCAST_MESSAGE", Value = 7)]
    GP_SERVER_BROADCAST_MESSAGE = 7,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_PLAYER_BROADCAST_MESSAGE", Value = 8)]
    GP_PLAYER_BROADCAST_MESSAGE = 8,
    
    /// <summary>
    /// PING at 9 and PONG at 10 form another adjacent pair.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"GP_GATEWAY_PING", Value = 9)]
    GP_GATEWAY_PING = 9,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_GATEWAY_PONG", Value = 10)]
    GP_GATEWAY_PONG = 10,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_FRAMEWORK_API_MESSAGE", Value = 11)]
    GP_FRAMEWORK_API_MESSAGE = 11,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_FRAMEWORK_API_RESPONSE", Value = 12)]
    GP_FRAMEWORK_API_RESPONSE = 12,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_HYDRA_MESSAGE", Value = 13)]
    GP_HYDRA_MESSAGE = 13,
    
    [global::ProtoBuf.ProtoEnum(Name = @"GP_HYDRA_RESPONSE", Value = 14)]
    GP_HYDRA_RESPONSE = 14,
    
    /// <summary>
    /// Last action kind at 15; this one and the two BROADCAST kinds at 7 and 8 have no RESPONSE
    /// counterpart by name.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"GP_LOG_GENERIC_EVENT", Value = 15)]
    GP_LOG_GENERIC_EVENT = 15
  }
  
  /// <summary>
  /// Eight command kinds, 1 to 8. The blocking and shutdown kinds come first and the kinds that
  /// undo them follow, so a block and its reversal are not adjacent: 1 pairs by name with 5, 3 with
  /// 7 and 4 with 6.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"GPServerBroadcastMessageType")]
  public enum GPServerBroadcastMessageType
  {
    
    [global::ProtoBuf.ProtoEnum(Name = @"BLOCK_NEW_PLAYER_CONNECTIONS", Value = 1)]
    BLOCK_NEW_PLAYER_CONNECTIONS = 1,
    
    /// <summary>
    /// No member's name undoes this kind, unlike 1, 3 and 4.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"DISCONNECT_PLAYER_CONNECTIONS", Value = 2)]
    DISCONNECT_PLAYER_CONNECTIONS = 2,
    
    [global::ProtoBuf.ProtoEnum(Name = @"BLOCK_NEW_BATTLES", Value = 3)]
    BLOCK_NEW_BATTLES = 3,
    
    [global::ProtoBuf.ProtoEnum(Name = @"SHUTDOWN_METAMAPS", Value = 4)]
    SHUTDOWN_METAMAPS = 4,
    
    [global::ProtoBuf.ProtoEnum(Name = @"UNBLOCK_NEW_PLAYER_CONNECTIONS", Value = 5)]
    UNBLOCK_NEW_PLAYER_CONNECTIONS = 5,
    
    [global::ProtoBuf.ProtoEnum(Name = @"RESET_SHUTDOWN_METAMAPS", Value = 6)]
    RESET_SHUTDOWN_METAMAPS = 6,
    
    [global::ProtoBuf.ProtoEnum(Name = @"UNBLOCK_NEW_BATTLES", Value = 7)]
    UNBLOCK_NEW_BATTLES = 7,
    
    /// <summary>
    /// UPDATE_GAME_FLAGS stands apart from the block and unblock pairs; as the last member it has
    /// no trailing comma.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"UPDATE_GAME_FLAGS", Value = 8)]
    UPDATE_GAME_FLAGS = 8
  }
  
  /// <summary>
  /// Members use lower-case names, and each ProtoEnum Name repeats them exactly, so both the schema
  /// name and ToString() return these short strings; for example SocialNetwork.stm.ToString() gives
  /// "stm". Values run from 1 to 9 without gaps.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"SocialNetwork")]
  public enum SocialNetwork
  {
    
    [global::ProtoBuf.ProtoEnum(Name = @"fbg", Value = 1)]
    fbg = 1,
    
    [global::ProtoBuf.ProtoEnum(Name = @"kxp", Value = 2)]
    kxp = 2,
    
    [global::ProtoBuf.ProtoEnum(Name = @"no_auth", Value = 3)]
    no_auth = 3,
    
    [global::ProtoBuf.ProtoEnum(Name = @"ios", Value = 4)]
    ios = 4,
    
    [global::ProtoBuf.ProtoEnum(Name = @"mock", Value = 5)]
    mock = 5,
    
    [global::ProtoBuf.ProtoEnum(Name = @"gpl", Value = 6)]
    gpl = 6,
    
    [global::ProtoBuf.ProtoEnum(Name = @"guest", Value = 7)]
    guest = 7,
    
    [global::ProtoBuf.ProtoEnum(Name = @"stm", Value = 8)]
    stm = 8,
    
    /// <summary>
    /// Last member at 9, so it has no trailing comma; a member added after it needs one on this
    /// line and the next free number, 10.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = @"fba", Value = 9)]
    fba = 9
  }
  
}
