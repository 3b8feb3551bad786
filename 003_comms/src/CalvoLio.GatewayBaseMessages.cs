using System;
using com.belvora.net.proto;
    
public sealed partial class CalvoLio : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0 at the end of the message. A passed-in instance
    /// is updated in place, and fields absent from the stream keep their current values. Field 1 is
    /// the error code, field 2 the message, and anything else becomes extension data.
    /// </summary>
    private static global::com.belvora.net.proto.ErrorResponse Read(global::com.belvora.net.proto.ErrorResponse instance, ProtoBuf.ProtoReader reader) {
        // Declared outside the loop, so when field 1 appears more than once, the last value read
        // wins. Every path either assigns it or throws, so its default is never stored.
        global::com.belvora.net.proto.ErrorCodes tmp = default(global::com.belvora.net.proto.ErrorCodes);
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case (int)1: {
                    // The instance is created lazily on the first field, so a caller-supplied
                    // instance is filled rather than replaced. NoteObject registers the new object
                    // with the reader before any field is assigned to it.
                    if((object)instance == null) {
                        global::com.belvora.net.proto.ErrorResponse __newInstance = new global::com.belvora.net.proto.ErrorResponse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                    int num = reader.ReadInt32();
                    // Wire values are explicit codes, not enum positions, grouped in ranges: 1100
                    // for system, 21xx for player, 22xx for unit, 23xx for building, 31xx for
                    // billing, 40xx for combat and 5000 for handler. Any value without a case,
                    // including 2203 inside the unit range, goes to the default branch and fails
                    // the read. A new code needs its own case here. As a varint, 1100 takes two
                    // bytes, as does every code up to 16383.
                    switch(num) {
                        case (int)1100: tmp = global::com.belvora.net.proto.ErrorCodes.CONNECTION_FAILURE; break;
                        case (int)2100: tmp = global::com.belvora.net.proto.ErrorCodes.NOT_CONNECTED_TO_MAP; break;
                        case (int)2101: tmp = global::com.belvora.net.proto.ErrorCodes.GET_PATH_ERROR; break;
                        case (int)2102: tmp = global::com.belvora.net.proto.ErrorCodes.MOVE_NOT_READY; break;
                        case (int)2103: tmp = global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_NOT_PLAYING; break;
                        case (int)2104: tmp = global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_IN_SAME_MAP; break;
                        case (int)2105: tmp = global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_NOT_FRIEND; break;
                        case (int)2106: tmp = global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_MAP_FULL; break;
                        case (int)2107: tmp = global::com.belvora.net.proto.ErrorCodes.MOVE_CURRENTLY_IN_BATTLE; break;
                        case (int)2108: tmp = global::com.belvora.net.proto.ErrorCodes.MOVE_FAILED_TO_REMOVE_ENTITIES; break;
                        case (int)2109: tmp = global::com.belvora.net.proto.ErrorCodes.MOVE_FAILED_TO_UNLOCK_ENTITIES; break;
                        case (int)2110: tmp = global::com.belvora.net.proto.ErrorCodes.MOVE_SECTOR_DOES_NOT_EXIST; break;
                        case (int)2200: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_VALID; break;
                        case (int)2201: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_INVALID; break;
                        case (int)2202: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_NO_PLATOONS; break;
                        case (int)2204: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_UNDER_DP; break;
                        case (int)2205: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_TOO_LOW_LEVEL; break;
                        case (int)2206: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_HIGHER_LEVEL; break;
                        case (int)2207: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_NOT_HIGH_ENOUGH; break;
                        case (int)2208: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_IS_OCCUPIED; break;
                        case (int)2209: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_VALID_SCOUT; break;
                        case (int)2210: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_INVALID_SCOUT; break;
                        case (int)2211: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_DESTROYED; break;
                        case (int)2212: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_BEING_ATTACKED; break;
                        case (int)2213: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_ATTACKING; break;
                        case (int)2214: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_LOCKED; break;
                        case (int)2215: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_COMBAT_SERVER_DOWN; break;
                        case (int)2216: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_COMBAT_SERVER_FAILURE; break;
                        case (int)2217: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_FRAMEWORK_FAILURE; break;
                        case (int)2218: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_DELAYED; break;
                        case (int)2219: tmp = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_IN_EVENT; break;
                        case (int)2300: tmp = global::com.belvora.net.proto.ErrorCodes.PLATOON_VALID; break;
                        case (int)2301: tmp = global::com.belvora.net.proto.ErrorCodes.PLATOON_INVALID_PLACEMENT; break;
                        case (int)2302: tmp = global::com.belvora.net.proto.ErrorCodes.PLATOON_MAX_DEPLOYED_REACHED; break;
                        case (int)2303: tmp = global::com.belvora.net.proto.ErrorCodes.PLATOON_BEYOND_CAPACITY; break;
                        case (int)2304: tmp = global::com.belvora.net.proto.ErrorCodes.PLATOON_FAILED_TO_LOAD_UNITS; break;
                        case (int)2305: tmp = global::com.belvora.net.proto.ErrorCodes.PLATOON_SOURCE_LOCKED; break;
                        case (int)2306: tmp = global::com.belvora.net.proto.ErrorCodes.PLATOON_SOURCE_ATTACKING; break;
                        case (int)2307: tmp = global::com.belvora.net.proto.ErrorCodes.PLATOON_INVALID; break;
                        case (int)3100: tmp = global::com.belvora.net.proto.ErrorCodes.NOT_IN_TOURNAMENT; break;
                        case (int)3101: tmp = global::com.belvora.net.proto.ErrorCodes.INVALID_TOURNAMENT_ID; break;
                        case (int)3102: tmp = global::com.belvora.net.proto.ErrorCodes.TOURNAMENT_FULL; break;
                        case (int)3103: tmp = global::com.belvora.net.proto.ErrorCodes.TOURNAMENT_CLOSED; break;
                        case (int)4000: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_SYSTEM_ERROR; break;
                        case (int)4001: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_ILLEGAL_STATE; break;
                        case (int)4002: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_NOTFOUND; break;
                        case (int)4003: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_FULL; break;
                        case (int)4004: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_USER_NOTFOUND; break;
                        case (int)4005: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_NOTALLOWED; break;
                        case (int)4006: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_NOTFOUND; break;
                        case (int)4007: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_FULL; break;
                        case (int)4008: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_NOTALLOWED; break;
                        case (int)4009: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_BLOCK_NOTFOUND; break;
                        case (int)4010: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_BUILDER_FW_TIMEOUT; break;
                        case (int)4011: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_BUILDER_INSTANCE_TIMEOUT; break;
                        case (int)4012: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_USER_NOTALLOWED; break;
                        case (int)4013: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_USER_NOTFOUND; break;
                        case (int)4014: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_INSTANCE_NOTFOUND; break;
                        case (int)4015: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_INSTANCE_FULL; break;
                        case (int)4016: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_INSTANCE_NOTALLOWED; break;
                        case (int)4017: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_SHIM_NOCAPACITY; break;
                        case (int)4018: tmp = global::com.belvora.net.proto.ErrorCodes.MASTER_REGION_INVALID; break;
                        case (int)5000: tmp = global::com.belvora.net.proto.ErrorCodes.GP_UNKNOWN_MESSAGE; break;
                        // An unknown code aborts the whole message instead of falling back to a
                        // default value, and it is not kept as extension data.
                        default: reader.ThrowEnumException(typeof(global::com.belvora.net.proto.ErrorCodes), num); break;
                    }

                    // The Specified flag, not the value itself, is what marks the field as present
                    // for the writers.
                    instance.errorCode = tmp;
                    instance.errorCodeSpecified = true;
                    continue;
                }
                case (int)2: {
                    if((object)instance == null) {
                        global::com.belvora.net.proto.ErrorResponse __newInstance = new global::com.belvora.net.proto.ErrorResponse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                        string __ReadString = reader.ReadString();
                        // The null guard leaves any earlier value in place, yet
                        // errorMessageSpecified is set either way.
                        if(__ReadString != null)  instance.errorMessage = __ReadString;
                        instance.errorMessageSpecified = true;
                    continue;
                }
                default: {
                    if((object)instance == null) {
                        global::com.belvora.net.proto.ErrorResponse __newInstance = new global::com.belvora.net.proto.ErrorResponse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                    // Field numbers other than 1 and 2 are kept as raw extension data on the
                    // instance instead of being dropped.
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // A message with no fields, including a zero-length one, still yields a fresh instance, so
        // this method never returns null.
        if((object)instance == null) {
            global::com.belvora.net.proto.ErrorResponse __newInstance = new global::com.belvora.net.proto.ErrorResponse();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
            instance = __newInstance;
        }
        return instance;
    }

    private static void Write(global::com.belvora.net.proto.GenericResponse instance, ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. A derived instance would lose its own members, since
        // only the fields below are written, so it is rejected with an exception.
        if(((object)instance).GetType() != typeof(global::com.belvora.net.proto.GenericResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belvora.net.proto.GenericResponse), ((object)instance).GetType());
        // Written whenever successSpecified is set, including when the value is false, which
        // encodes as 0x08 0x00.
        if(instance.successSpecified) {
            bool tmp = instance.success;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(tmp, dest);
        }
        if(instance.messageSpecified) {
            string tmp = instance.message;
            // A null message is skipped even when messageSpecified is true, so the flag alone does
            // not guarantee the field reaches the wire.
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        // Unknown fields captured on read are appended after the known ones, so a read followed by
        // a write keeps fields this model does not define.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Same shape as the ErrorResponse reader: field 1 is a bool, field 2 a string, and any other
    /// field number is kept as extension data.
    /// </summary>
    private static global::com.belvora.net.proto.GenericResponse Read(global::com.belvora.net.proto.GenericResponse instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // Fields may arrive in any order, and a repeated field overwrites the value read before
        // it.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case (int)1: {
                    if((object)instance == null) {
                        global::com.belvora.net.proto.GenericResponse __newInstance = new global::com.belvora.net.proto.GenericResponse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                    bool tmp = reader.ReadBoolean();
                    instance.success = tmp;
                    instance.successSpecified = true;
                    continue;
                }
                case (int)2: {
                    if((object)instance == null) {
                        global::com.belvora.net.proto.GenericResponse __newInstance = new global::com.belvora.net.proto.GenericResponse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                        string __ReadString = reader.ReadString();
                        if(__ReadString != null)  instance.message = __ReadString;
                        instance.messageSpecified = true;
                    continue;
                }
                default: {
                    if((object)instance == null) {
                        global::com.belvora.net.proto.GenericResponse __newInstance = new global::com.belvora.net.proto.GenericResponse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        if((object)instance == null) {
            global::com.belvora.net.proto.GenericResponse __newInstance = new global::com.belvora.net.proto.GenericResponse();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
            instance = __newInstance;
        }
        return instance;
    }

    /// <summary>
    /// The field header is written before the value is checked, so an unmapped enum value throws
    /// after the header is already in dest. Wire values run from 1 to 15 in the order listed. Field
    /// 1 with wire type Varint gives the header byte (1 &lt;&lt; 3) | 0 = 0x08.
    /// </summary>
    private static void Write(global::com.belvora.net.proto.GPActions value, ProtoBuf.ProtoWriter dest) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(value) {
            case global::com.belvora.net.proto.GPActions.GP_HELLO_WORLD: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_BASE_MESSAGE: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_BASE_RESPONSE: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_SECTOR_MESSAGE: ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_SECTOR_RESPONSE: ProtoBuf.ProtoWriter.WriteInt32(5, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_HELLO_RESPONSE: ProtoBuf.ProtoWriter.WriteInt32(6, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_SERVER_BROADCAST_MESSAGE: ProtoBuf.ProtoWriter.WriteInt32(7, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_PLAYER_BROADCAST_MESSAGE: ProtoBuf.ProtoWriter.WriteInt32(8, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_GATEWAY_PING: ProtoBuf.ProtoWriter.WriteInt32(9, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_GATEWAY_PONG: ProtoBuf.ProtoWriter.WriteInt32(10, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_FRAMEWORK_API_MESSAGE: ProtoBuf.ProtoWriter.WriteInt32(11, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_FRAMEWORK_API_RESPONSE: ProtoBuf.ProtoWriter.WriteInt32(12, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_HYDRA_MESSAGE: ProtoBuf.ProtoWriter.WriteInt32(13, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_HYDRA_RESPONSE: ProtoBuf.ProtoWriter.WriteInt32(14, dest); break;
            case global::com.belvora.net.proto.GPActions.GP_LOG_GENERIC_EVENT: ProtoBuf.ProtoWriter.WriteInt32(15, dest); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }

    /// <summary>
    /// Reads only the varint value, so the caller must already have consumed the field header. Only
    /// 1 through 15 are accepted, and a 0 or 16 on the wire throws instead of yielding a default.
    /// </summary>
    private static global::com.belvora.net.proto.GPActions Read(global::com.belvora.net.proto.GPActions value, ProtoBuf.ProtoReader source) {
        global::com.belvora.net.proto.GPActions result = default(global::com.belvora.net.proto.GPActions);
        int fieldValue = source.ReadInt32();
        switch(fieldValue) {
            case (int)1: result = global::com.belvora.net.proto.GPActions.GP_HELLO_WORLD; break;
            case (int)2: result = global::com.belvora.net.proto.GPActions.GP_BASE_MESSAGE; break;
            case (int)3: result = global::com.belvora.net.proto.GPActions.GP_BASE_RESPONSE; break;
            case (int)4: result = global::com.belvora.net.proto.GPActions.GP_SECTOR_MESSAGE; break;
            case (int)5: result = global::com.belvora.net.proto.GPActions.GP_SECTOR_RESPONSE; break;
            case (int)6: result = global::com.belvora.net.proto.GPActions.GP_HELLO_RESPONSE; break;
            case (int)7: result = global::com.belvora.net.proto.GPActions.GP_SERVER_BROADCAST_MESSAGE; break;
            case (int)8: result = global::com.belvora.net.proto.GPActions.GP_PLAYER_BROADCAST_MESSAGE; break;
            case (int)9: result = global::com.belvora.net.proto.GPActions.GP_GATEWAY_PING; break;
            case (int)10: result = global::com.belvora.net.proto.GPActions.GP_GATEWAY_PONG; break;
            case (int)11: result = global::com.belvora.net.proto.GPActions.GP_FRAMEWORK_API_MESSAGE; break;
            case (int)12: result = global::com.belvora.net.proto.GPActions.GP_FRAMEWORK_API_RESPONSE; break;
            case (int)13: result = global::com.belvora.net.proto.GPActions.GP_HYDRA_MESSAGE; break;
            case (int)14: result = global::com.belvora.net.proto.GPActions.GP_HYDRA_RESPONSE; break;
            case (int)15: result = global::com.belvora.net.proto.GPActions.GP_LOG_GENERIC_EVENT; break;
            default: source.ThrowEnumException(typeof(global::com.belvora.net.proto.GPActions), fieldValue); break;
        }

        return result;        
    }

    /// <summary>
    /// Writes only msg, as string field 1 with the header byte (1 &lt;&lt; 3) | 2 = 0x0A, then any
    /// extension data.
    /// </summary>
    private static void Write(global::com.belvora.net.proto.GPBaseMessage instance, ProtoBuf.ProtoWriter dest) {
        // As in the other writers, an instance of a derived type throws here instead of being
        // written partially.
        if(((object)instance).GetType() != typeof(global::com.belvora.net.proto.GPBaseMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belvora.net.proto.GPBaseMessage), ((object)instance).GetType());
        if(instance.msgSpecified) {
            string tmp = instance.msg;
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads msg from field 1. Other field numbers are kept as extension data, and an empty message
    /// still returns a new instance.
    /// </summary>
    private static global::com.belvora.net.proto.GPBaseMessage Read(global::com.belvora.net.proto.GPBaseMessage instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case (int)1: {
                    if((object)instance == null) {
                        global::com.belvora.net.proto.GPBaseMessage __newInstance = new global::com.belvora.net.proto.GPBaseMessage();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                        string __ReadString = reader.ReadString();
                        if(__ReadString != null)  instance.msg = __ReadString;
                        instance.msgSpecified = true;
                    continue;
                }
                default: {
                    if((object)instance == null) {
                        global::com.belvora.net.proto.GPBaseMessage __newInstance = new global::com.belvora.net.proto.GPBaseMessage();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        if((object)instance == null) {
            global::com.belvora.net.proto.GPBaseMessage __newInstance = new global::com.belvora.net.proto.GPBaseMessage();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
            instance = __newInstance;
        }
        return instance;
    }
        
    /// <summary>
    /// Encodes exactly like GPBaseMessage, one string in field 1, so the bytes alone do not tell
    /// the two types apart.
    /// </summary>
    private static void Write(global::com.belvora.net.proto.GPBaseResponse instance, ProtoBuf.ProtoWriter dest) {
        if(((object)instance).GetType() != typeof(global::com.belvora.net.proto.GPBaseResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belvora.net.proto.GPBaseResponse), ((object)instance).GetType());
        if(instance.msgSpecified) {
            string tmp = instance.msg;
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static global::com.belvora.net.proto.GPBaseResponse Read(global::com.belvora.net.proto.GPBaseResponse instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case (int)1: {
                    if((object)instance == null) {
                        global::com.belvora.net.proto.GPBaseResponse __newInstance = new global::com.belvora.net.proto.GPBaseResponse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                        string __ReadString = reader.ReadString();
                        if(__ReadString != null)  instance.msg = __ReadString;
                        instance.msgSpecified = true;
                    continue;
                }
                default: {
                    if((object)instance == null) {
                        global::com.belvora.net.proto.GPBaseResponse __newInstance = new global::com.belvora.net.proto.GPBaseResponse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        if((object)instance == null) {
            global::com.belvora.net.proto.GPBaseResponse __newInstance = new global::com.belvora.net.proto.GPBaseResponse();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
            instance = __newInstance;
        }
        return instance;
    }

    /// <summary>
    /// userId goes to field 1 and payload to field 2, both as strings. The header for field 2 is (2
    /// &lt;&lt; 3) | 2 = 0x12. Each string is written only when its flag is set and its value is
    /// non-null.
    /// </summary>
    private static void Write(global::com.belvora.net.proto.GPCombatBaseResponse instance, ProtoBuf.ProtoWriter dest) {
        if(((object)instance).GetType() != typeof(global::com.belvora.net.proto.GPCombatBaseResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belvora.net.proto.GPCombatBaseResponse), ((object)instance).GetType());
        if(instance.userIdSpecified) {
            string tmp = instance.userId;
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        if(instance.payloadSpecified) {
            string tmp = instance.payload;
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Either field may be absent, in which case its value and Specified flag keep whatever the
    /// passed-in instance held.
    /// </summary>
    private static global::com.belvora.net.proto.GPCombatBaseResponse Read(global::com.belvora.net.proto.GPCombatBaseResponse instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case (int)1: {
                    if((object)instance == null) {
                        global::com.belvora.net.proto.GPCombatBaseResponse __newInstance = new global::com.belvora.net.proto.GPCombatBaseResponse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                        string __ReadString = reader.ReadString();
                        if(__ReadString != null)  instance.userId = __ReadString;
                        instance.userIdSpecified = true;
                    continue;
                }
                case (int)2: {
                    if((object)instance == null) {
                        global::com.belvora.net.proto.GPCombatBaseResponse __newInstance = new global::com.belvora.net.proto.GPCombatBaseResponse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                        string __ReadString = reader.ReadString();
                        if(__ReadString != null)  instance.payload = __ReadString;
                        instance.payloadSpecified = true;
                    continue;
                }
                default: {
                    if((object)instance == null) {
                        global::com.belvora.net.proto.GPCombatBaseResponse __newInstance = new global::com.belvora.net.proto.GPCombatBaseResponse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        instance = __newInstance;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        if((object)instance == null) {
            global::com.belvora.net.proto.GPCombatBaseResponse __newInstance = new global::com.belvora.net.proto.GPCombatBaseResponse();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
            instance = __newInstance;
        }
        return instance;
    }

    /// <summary>
    /// Fields go out in ascending order, 1 through 13, followed by extension data. String fields
    /// need both their Specified flag and a non-null value. Numeric fields need only the flag, so a
    /// specified 0 is still written. Every header here fits in one byte because no field number
    /// exceeds 15; field 13 as a varint is 13 &lt;&lt; 3 = 104 (0x68).
    /// </summary>
    private static void Write(global::com.belvora.net.proto.GPCombatCreateBattleRequest instance, ProtoBuf.ProtoWriter dest) {
        if(((object)instance).GetType() != typeof(global::com.belvora.net.proto.GPCombatCreateBattleRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belvora.net.proto.GPCombatCreateBattleRequest), ((object)instance).GetType());
        if(instance.battleIdSpecified) {
            string tmp = instance.battleId;
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        // Written whenever mapIdSpecified is set, so a map id of 0 still appears on the wire as
        // 0x10 0x00.
        if(instance.mapIdSpecified) {
            // mapId and battleToken are int32. A negative value such as -1 encodes as a ten-byte
            // varint, while 300 takes two bytes (0xAC 0x02).
            int tmp = instance.mapId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        if(instance.battleTokenSpecified) {
            int tmp = instance.battleToken;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        if(instance.p1Specified) {
            string tmp = instance.p1;
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        if(instance.p2Specified) {
            string tmp = instance.p2;
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        if(instance.h1Specified) {
            string tmp = instance.h1;
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        if(instance.h2Specified) {
            string tmp = instance.h2;
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        if(instance.f1Specified) {
            string tmp = instance.f1;
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        if(instance.f2Specified) {
            string tmp = instance.f2;
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        if(instance.metaVisualSpecified) {
            string tmp = instance.metaVisual;
            if(tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
        }
        // forceBaseReport is written as a plain varint number. The writer gives no meaning to its
        // value, so any uint the caller sets is sent unchanged.
        if(instance.forceBaseReportSpecified) {
            // Fields 11 to 13 are unsigned. Values up to 127 take one byte, 128 takes two, and the
            // largest uint takes five.
            uint tmp = instance.forceBaseReport;
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
        }
        if(instance.slots1Specified) {
            uint tmp = instance.slots1;
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
        }
        if(instance.slots2Specified) {
            uint tmp = instance.slots2;
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
        }
        // Extension data comes last, after field 13, so fields captured on a read are sent again
        // behind the known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
