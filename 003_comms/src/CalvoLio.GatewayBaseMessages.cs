/*
 * Hand-written protobuf-net serializers for the gateway's base message types, written as static
 * Read/Write overloads on the TypeModel subclass. Each Write method checks for the exact runtime
 * type, then emits every field whose Specified flag is set, in field-number order, and finally
 * re-emits any unknown fields kept from an earlier read. Each Read method loops over field headers
 * until the reader reports the end of the message. It creates the target object lazily on the
 * first field it sees, fills it, and keeps unrecognised fields as extension data. Enum-valued
 * fields are translated through explicit switch tables between wire integers and enum members, and
 * any value outside a table raises an enum exception.
 */
using System;
using com.belvora.net.proto;
    
public sealed partial class CalvoLio : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Deserializes an ErrorResponse, merging into the given instance or creating one when it is
    /// null. Field 1 is an enum code translated from its wire integer and field 2 is a message
    /// string. Any other field number is kept as extension data, so a later Write can emit it
    /// unchanged. The returned object is never null, even for an empty payload.
    /// </summary>
    private static global::com.belvora.net.proto.ErrorResponse Read(global::com.belvora.net.proto.ErrorResponse instance, ProtoBuf.ProtoReader reader) {
        // Declared outside the loop, so the value mapped for field 1 is copied onto the instance
        // right after each read. If field 1 appears more than once, the last occurrence wins.
        global::com.belvora.net.proto.ErrorCodes errorCode = default(global::com.belvora.net.proto.ErrorCodes);
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the message or group, which ends the loop.
        // Every case ends in continue, so each field is handled exactly once before the next
        // header is read.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1: {
                    // The instance is created only when a field actually arrives. NoteObject
                    // registers it with the reader so protobuf-net reference tracking can resolve
                    // it. The same pattern repeats in every case below.
                    if(instance == null) {
                        global::com.belvora.net.proto.ErrorResponse newInstance = new global::com.belvora.net.proto.ErrorResponse();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                    // The enum is read as a plain varint int32, and only the values listed below
                    // are accepted.
                    int wireValue = reader.ReadInt32();
                    // Wire integers map one-to-one onto ErrorCodes members, and the table is not
                    // contiguous. For example, a wire value of 2102 becomes MOVE_NOT_READY, while
                    // 2203 has no entry and falls to the default branch.
                    switch(wireValue) {
                        case 1100: errorCode = global::com.belvora.net.proto.ErrorCodes.CONNECTION_FAILURE; break;
                        case 2100: errorCode = global::com.belvora.net.proto.ErrorCodes.NOT_CONNECTED_TO_MAP; break;
                        case 2101: errorCode = global::com.belvora.net.proto.ErrorCodes.GET_PATH_ERROR; break;
                        case 2102: errorCode = global::com.belvora.net.proto.ErrorCodes.MOVE_NOT_READY; break;
                        case 2103: errorCode = global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_NOT_PLAYING; break;
                        case 2104: errorCode = global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_IN_SAME_MAP; break;
                        case 2105: errorCode = global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_NOT_FRIEND; break;
                        case 2106: errorCode = global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_MAP_FULL; break;
                        case 2107: errorCode = global::com.belvora.net.proto.ErrorCodes.MOVE_CURRENTLY_IN_BATTLE; break;
                        case 2108: errorCode = global::com.belvora.net.proto.ErrorCodes.MOVE_FAILED_TO_REMOVE_ENTITIES; break;
                        case 2109: errorCode = global::com.belvora.net.proto.ErrorCodes.MOVE_FAILED_TO_UNLOCK_ENTITIES; break;
                        case 2110: errorCode = global::com.belvora.net.proto.ErrorCodes.MOVE_SECTOR_DOES_NOT_EXIST; break;
                        case 2200: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_VALID; break;
                        case 2201: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_INVALID; break;
                        case 2202: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_NO_PLATOONS; break;
                        case 2204: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_UNDER_DP; break;
                        case 2205: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_TOO_LOW_LEVEL; break;
                        case 2206: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_HIGHER_LEVEL; break;
                        case 2207: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_NOT_HIGH_ENOUGH; break;
                        case 2208: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_IS_OCCUPIED; break;
                        case 2209: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_VALID_SCOUT; break;
                        case 2210: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_INVALID_SCOUT; break;
                        case 2211: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_DESTROYED; break;
                        case 2212: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_BEING_ATTACKED; break;
                        case 2213: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_ATTACKING; break;
                        case 2214: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_LOCKED; break;
                        case 2215: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_COMBAT_SERVER_DOWN; break;
                        case 2216: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_COMBAT_SERVER_FAILURE; break;
                        case 2217: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_FRAMEWORK_FAILURE; break;
                        case 2218: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_DELAYED; break;
                        case 2219: errorCode = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_IN_EVENT; break;
                        case 2300: errorCode = global::com.belvora.net.proto.ErrorCodes.PLATOON_VALID; break;
                        case 2301: errorCode = global::com.belvora.net.proto.ErrorCodes.PLATOON_INVALID_PLACEMENT; break;
                        case 2302: errorCode = global::com.belvora.net.proto.ErrorCodes.PLATOON_MAX_DEPLOYED_REACHED; break;
                        case 2303: errorCode = global::com.belvora.net.proto.ErrorCodes.PLATOON_BEYOND_CAPACITY; break;
                        case 2304: errorCode = global::com.belvora.net.proto.ErrorCodes.PLATOON_FAILED_TO_LOAD_UNITS; break;
                        case 2305: errorCode = global::com.belvora.net.proto.ErrorCodes.PLATOON_SOURCE_LOCKED; break;
                        case 2306: errorCode = global::com.belvora.net.proto.ErrorCodes.PLATOON_SOURCE_ATTACKING; break;
                        case 2307: errorCode = global::com.belvora.net.proto.ErrorCodes.PLATOON_INVALID; break;
                        case 3100: errorCode = global::com.belvora.net.proto.ErrorCodes.NOT_IN_TOURNAMENT; break;
                        case 3101: errorCode = global::com.belvora.net.proto.ErrorCodes.INVALID_TOURNAMENT_ID; break;
                        case 3102: errorCode = global::com.belvora.net.proto.ErrorCodes.TOURNAMENT_FULL; break;
                        case 3103: errorCode = global::com.belvora.net.proto.ErrorCodes.TOURNAMENT_CLOSED; break;
                        case 4000: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_SYSTEM_ERROR; break;
                        case 4001: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_ILLEGAL_STATE; break;
                        case 4002: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_NOTFOUND; break;
                        case 4003: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_FULL; break;
                        case 4004: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_USER_NOTFOUND; break;
                        case 4005: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_NOTALLOWED; break;
                        case 4006: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_NOTFOUND; break;
                        case 4007: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_FULL; break;
                        case 4008: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_NOTALLOWED; break;
                        case 4009: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_BLOCK_NOTFOUND; break;
                        case 4010: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_BUILDER_FW_TIMEOUT; break;
                        case 4011: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_BUILDER_INSTANCE_TIMEOUT; break;
                        case 4012: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_USER_NOTALLOWED; break;
                        case 4013: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_USER_NOTFOUND; break;
                        case 4014: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_INSTANCE_NOTFOUND; break;
                        case 4015: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_INSTANCE_FULL; break;
                        case 4016: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_INSTANCE_NOTALLOWED; break;
                        case 4017: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_SHIM_NOCAPACITY; break;
                        case 4018: errorCode = global::com.belvora.net.proto.ErrorCodes.MASTER_REGION_INVALID; break;
                        case 5000: errorCode = global::com.belvora.net.proto.ErrorCodes.GP_UNKNOWN_MESSAGE; break;
                        // ThrowEnumException throws, so an unmapped wire value aborts the whole
                        // read. The assignment to the instance below is never reached in that
                        // case.
                        default: reader.ThrowEnumException(typeof(global::com.belvora.net.proto.ErrorCodes), wireValue); break;
                    }

                    // The Specified flag is set together with the value, which is what Write
                    // checks before emitting field 1.
                    instance.errorCode = errorCode;
                    instance.errorCodeSpecified = true;
                    continue;
                }
                // Field 2 is the error message, read as a length-delimited UTF-8 string.
                case 2: {
                    if(instance == null) {
                        global::com.belvora.net.proto.ErrorResponse newInstance = new global::com.belvora.net.proto.ErrorResponse();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                        string errorMessage = reader.ReadString();
                        // A null result leaves any earlier message in place, yet the Specified
                        // flag below is still set to true.
                        if(errorMessage != null)  instance.errorMessage = errorMessage;
                        instance.errorMessageSpecified = true;
                    continue;
                }
                // Unknown field numbers are not skipped. They are appended to the instance's
                // extension store, so they survive a read-then-write round trip.
                default: {
                    if(instance == null) {
                        global::com.belvora.net.proto.ErrorResponse newInstance = new global::com.belvora.net.proto.ErrorResponse();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // Reached when the payload held no fields at all. An empty message therefore still yields
        // a new, registered ErrorResponse rather than null.
        if(instance == null) {
            global::com.belvora.net.proto.ErrorResponse newInstance = new global::com.belvora.net.proto.ErrorResponse();
            ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
            instance = newInstance;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a GenericResponse, with field 1 a boolean written as a varint and field 2 an
    /// optional string. Fields whose Specified flag is false are left off the wire entirely.
    /// </summary>
    private static void Write(global::com.belvora.net.proto.GenericResponse instance, ProtoBuf.ProtoWriter dest) {
        // These serializers handle only the exact declared type. A subclass instance is rejected
        // through ThrowUnexpectedSubtype instead of being written with its extra members silently
        // dropped.
        if(instance.GetType() != typeof(global::com.belvora.net.proto.GenericResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belvora.net.proto.GenericResponse), instance.GetType());
        // The boolean is written whenever its flag is set, even when it is false. This lets a
        // reader tell an explicit false apart from an absent field.
        if(instance.successSpecified) {
            bool success = instance.success;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(success, dest);
        }
        if(instance.messageSpecified) {
            string message = instance.message;
            // A string field needs both its Specified flag and a non-null value. If the flag is
            // set but the value is null, nothing is written for field 2.
            if(message != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(message, dest);
            }
        }
        // Writes back any unknown fields collected by an earlier Read, after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Deserializes a GenericResponse using the same lazy-create and merge loop as the
    /// ErrorResponse reader. Field 1 is the boolean and field 2 is the message.
    /// </summary>
    private static global::com.belvora.net.proto.GenericResponse Read(global::com.belvora.net.proto.GenericResponse instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1: {
                    if(instance == null) {
                        global::com.belvora.net.proto.GenericResponse newInstance = new global::com.belvora.net.proto.GenericResponse();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                    // ReadBoolean decodes the varint written by WriteBoolean in the matching
                    // Write. Repeated occurrences overwrite one another, so the last one wins.
                    instance.success = reader.ReadBoolean();
                    instance.successSpecified = true;
                    continue;
                }
                case 2: {
                    if(instance == null) {
                        global::com.belvora.net.proto.GenericResponse newInstance = new global::com.belvora.net.proto.GenericResponse();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                        string message = reader.ReadString();
                        // A null string from the reader keeps the existing message, while the
                        // Specified flag is still raised.
                        if(message != null)  instance.message = message;
                        instance.messageSpecified = true;
                    continue;
                }
                // Any field number other than 1 or 2 is kept as extension data on the instance.
                default: {
                    if(instance == null) {
                        global::com.belvora.net.proto.GenericResponse newInstance = new global::com.belvora.net.proto.GenericResponse();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // An empty payload still produces a fresh GenericResponse, so callers never receive null.
        if(instance == null) {
            global::com.belvora.net.proto.GenericResponse newInstance = new global::com.belvora.net.proto.GenericResponse();
            ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
            instance = newInstance;
        }
        return instance;
    }

    /// <summary>
    /// Writes a GPActions value as field 1 holding an int32 varint. This is the wrapper layout
    /// protobuf-net uses when an enum is serialized on its own.
    /// </summary>
    private static void Write(global::com.belvora.net.proto.GPActions value, ProtoBuf.ProtoWriter dest) {
        // The header is written before the value is validated. An unmapped value therefore throws
        // after the header is already in the output.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Each member has a fixed wire integer from 1 to 15. For example, GP_GATEWAY_PING is
        // written as 9, and the Read below maps 9 back to the same member.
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
            // Any enum value outside the table, such as an undefined numeric cast, throws an
            // exception instead of writing an arbitrary integer.
            default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }

    /// <summary>
    /// Reads a GPActions value from the current field. The incoming value parameter is ignored,
    /// because an enum read replaces rather than merges.
    /// </summary>
    private static global::com.belvora.net.proto.GPActions Read(global::com.belvora.net.proto.GPActions value, ProtoBuf.ProtoReader source) {
        global::com.belvora.net.proto.GPActions result = default(global::com.belvora.net.proto.GPActions);
        // Only the int32 payload is read here. The field header has already been consumed by the
        // caller.
        int wireValue = source.ReadInt32();
        switch(wireValue) {
            case 1: result = global::com.belvora.net.proto.GPActions.GP_HELLO_WORLD; break;
            case 2: result = global::com.belvora.net.proto.GPActions.GP_BASE_MESSAGE; break;
            case 3: result = global::com.belvora.net.proto.GPActions.GP_BASE_RESPONSE; break;
            case 4: result = global::com.belvora.net.proto.GPActions.GP_SECTOR_MESSAGE; break;
            case 5: result = global::com.belvora.net.proto.GPActions.GP_SECTOR_RESPONSE; break;
            case 6: result = global::com.belvora.net.proto.GPActions.GP_HELLO_RESPONSE; break;
            case 7: result = global::com.belvora.net.proto.GPActions.GP_SERVER_BROADCAST_MESSAGE; break;
            case 8: result = global::com.belvora.net.proto.GPActions.GP_PLAYER_BROADCAST_MESSAGE; break;
            case 9: result = global::com.belvora.net.proto.GPActions.GP_GATEWAY_PING; break;
            case 10: result = global::com.belvora.net.proto.GPActions.GP_GATEWAY_PONG; break;
            case 11: result = global::com.belvora.net.proto.GPActions.GP_FRAMEWORK_API_MESSAGE; break;
            case 12: result = global::com.belvora.net.proto.GPActions.GP_FRAMEWORK_API_RESPONSE; break;
            case 13: result = global::com.belvora.net.proto.GPActions.GP_HYDRA_MESSAGE; break;
            case 14: result = global::com.belvora.net.proto.GPActions.GP_HYDRA_RESPONSE; break;
            case 15: result = global::com.belvora.net.proto.GPActions.GP_LOG_GENERIC_EVENT; break;
            // Wire integers outside 1 to 15 throw, so result never keeps its default for valid
            // input.
            default: source.ThrowEnumException(typeof(global::com.belvora.net.proto.GPActions), wireValue); break;
        }

        // Reached only through one of the mapped cases, since the default branch throws.
        return result;        
    }

    /// <summary>
    /// Serializes a GPBaseMessage, whose only known field is the string msg at field number 1. The
    /// string is written only when it is both flagged as specified and non-null.
    /// </summary>
    private static void Write(global::com.belvora.net.proto.GPBaseMessage instance, ProtoBuf.ProtoWriter dest) {
        if(instance.GetType() != typeof(global::com.belvora.net.proto.GPBaseMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belvora.net.proto.GPBaseMessage), instance.GetType());
        if(instance.msgSpecified) {
            string msg = instance.msg;
            if(msg != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(msg, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Deserializes a GPBaseMessage with the shared lazy-create loop. Field 1 fills msg and sets
    /// its flag, and any other field is stored as extension data.
    /// </summary>
    private static global::com.belvora.net.proto.GPBaseMessage Read(global::com.belvora.net.proto.GPBaseMessage instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1: {
                    if(instance == null) {
                        global::com.belvora.net.proto.GPBaseMessage newInstance = new global::com.belvora.net.proto.GPBaseMessage();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                        // A null result from ReadString leaves msg unchanged but still marks it as
                        // specified.
                        string msg = reader.ReadString();
                        if(msg != null)  instance.msg = msg;
                        instance.msgSpecified = true;
                    continue;
                }
                default: {
                    if(instance == null) {
                        global::com.belvora.net.proto.GPBaseMessage newInstance = new global::com.belvora.net.proto.GPBaseMessage();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // An empty payload yields a new, registered GPBaseMessage rather than null.
        if(instance == null) {
            global::com.belvora.net.proto.GPBaseMessage newInstance = new global::com.belvora.net.proto.GPBaseMessage();
            ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
            instance = newInstance;
        }
        return instance;
    }
        
    /// <summary>
    /// Serializes a GPBaseResponse, which has the same wire layout as GPBaseMessage: one string at
    /// field 1. Unknown fields are appended afterwards.
    /// </summary>
    private static void Write(global::com.belvora.net.proto.GPBaseResponse instance, ProtoBuf.ProtoWriter dest) {
        if(instance.GetType() != typeof(global::com.belvora.net.proto.GPBaseResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belvora.net.proto.GPBaseResponse), instance.GetType());
        if(instance.msgSpecified) {
            string msg = instance.msg;
            if(msg != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(msg, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Deserializes a GPBaseResponse in the same way as GPBaseMessage, merging into the given
    /// instance or creating one on demand.
    /// </summary>
    private static global::com.belvora.net.proto.GPBaseResponse Read(global::com.belvora.net.proto.GPBaseResponse instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1: {
                    if(instance == null) {
                        global::com.belvora.net.proto.GPBaseResponse newInstance = new global::com.belvora.net.proto.GPBaseResponse();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                        string msg = reader.ReadString();
                        if(msg != null)  instance.msg = msg;
                        instance.msgSpecified = true;
                    continue;
                }
                default: {
                    if(instance == null) {
                        global::com.belvora.net.proto.GPBaseResponse newInstance = new global::com.belvora.net.proto.GPBaseResponse();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // Guarantees a non-null result even when no field headers were present.
        if(instance == null) {
            global::com.belvora.net.proto.GPBaseResponse newInstance = new global::com.belvora.net.proto.GPBaseResponse();
            ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
            instance = newInstance;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a GPCombatBaseResponse, with userId as field 1 and payload as field 2. Both are
    /// strings and each is gated by its own Specified flag and a null check.
    /// </summary>
    private static void Write(global::com.belvora.net.proto.GPCombatBaseResponse instance, ProtoBuf.ProtoWriter dest) {
        if(instance.GetType() != typeof(global::com.belvora.net.proto.GPCombatBaseResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belvora.net.proto.GPCombatBaseResponse), instance.GetType());
        // Field order on the wire follows field number, so userId is written before payload.
        // Readers accept either order because they switch on the header.
        if(instance.userIdSpecified) {
            string userId = instance.userId;
            if(userId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(userId, dest);
            }
        }
        if(instance.payloadSpecified) {
            string payload = instance.payload;
            if(payload != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(payload, dest);
            }
        }
        // Preserves any unrecognised fields from a previous read of this response.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Deserializes a GPCombatBaseResponse, filling userId from field 1 and payload from field 2.
    /// Both use the null-keeps-old-value rule, and anything else goes to extension data.
    /// </summary>
    private static global::com.belvora.net.proto.GPCombatBaseResponse Read(global::com.belvora.net.proto.GPCombatBaseResponse instance, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1: {
                    if(instance == null) {
                        global::com.belvora.net.proto.GPCombatBaseResponse newInstance = new global::com.belvora.net.proto.GPCombatBaseResponse();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                        string userId = reader.ReadString();
                        if(userId != null)  instance.userId = userId;
                        instance.userIdSpecified = true;
                    continue;
                }
                case 2: {
                    if(instance == null) {
                        global::com.belvora.net.proto.GPCombatBaseResponse newInstance = new global::com.belvora.net.proto.GPCombatBaseResponse();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                        // Payload is read as a string. Any inner structure it carries is left to
                        // the caller to interpret.
                        string payload = reader.ReadString();
                        if(payload != null)  instance.payload = payload;
                        instance.payloadSpecified = true;
                    continue;
                }
                default: {
                    if(instance == null) {
                        global::com.belvora.net.proto.GPCombatBaseResponse newInstance = new global::com.belvora.net.proto.GPCombatBaseResponse();
                        ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
                        instance = newInstance;
                    }
                    reader.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // Returns a new empty GPCombatBaseResponse when the stream held no fields.
        if(instance == null) {
            global::com.belvora.net.proto.GPCombatBaseResponse newInstance = new global::com.belvora.net.proto.GPCombatBaseResponse();
            ProtoBuf.ProtoReader.NoteObject(newInstance, reader);
            instance = newInstance;
        }
        return instance;
    }

    /// <summary>
    /// Serializes a GPCombatCreateBattleRequest across field numbers 1 to 13, mixing strings,
    /// signed ints and unsigned ints. Each field is written only when its Specified flag is set,
    /// and string fields are also skipped when null.
    /// </summary>
    private static void Write(global::com.belvora.net.proto.GPCombatCreateBattleRequest instance, ProtoBuf.ProtoWriter dest) {
        if(instance.GetType() != typeof(global::com.belvora.net.proto.GPCombatCreateBattleRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belvora.net.proto.GPCombatCreateBattleRequest), instance.GetType());
        // battleId is field 1 and length-delimited. The null check means a flagged but null id is
        // omitted rather than written as an empty string.
        if(instance.battleIdSpecified) {
            string battleId = instance.battleId;
            if(battleId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(battleId, dest);
            }
        }
        // Numeric fields have no null state, so the Specified flag alone decides whether they are
        // written. A flagged zero is still emitted.
        if(instance.mapIdSpecified) {
            int mapId = instance.mapId;
                // WriteInt32 uses a plain varint. A negative mapId would be sign-extended to the
                // maximum ten-byte varint rather than zigzag-encoded.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(mapId, dest);
        }
        // battleToken is field 3, encoded like mapId as a signed int32 varint.
        if(instance.battleTokenSpecified) {
            int battleToken = instance.battleToken;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(battleToken, dest);
        }
        // Fields 4 to 10 are independent optional strings, numbered in declaration order, and each
        // follows the same flag-and-null gating.
        if(instance.p1Specified) {
            string p1 = instance.p1;
            if(p1 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(p1, dest);
            }
        }
        if(instance.p2Specified) {
            string p2 = instance.p2;
            if(p2 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(p2, dest);
            }
        }
        if(instance.h1Specified) {
            string h1 = instance.h1;
            if(h1 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(h1, dest);
            }
        }
        if(instance.h2Specified) {
            string h2 = instance.h2;
            if(h2 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(h2, dest);
            }
        }
        if(instance.f1Specified) {
            string f1 = instance.f1;
            if(f1 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(f1, dest);
            }
        }
        if(instance.f2Specified) {
            string f2 = instance.f2;
            if(f2 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(f2, dest);
            }
        }
        if(instance.metaVisualSpecified) {
            string metaVisual = instance.metaVisual;
            if(metaVisual != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(metaVisual, dest);
            }
        }
        // Fields 11 to 13 are unsigned. WriteUInt32 encodes them as varints without sign
        // extension, so for example a slots1 value of 300 takes two bytes.
        if(instance.forceBaseReportSpecified) {
            uint forceBaseReport = instance.forceBaseReport;
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(forceBaseReport, dest);
        }
        if(instance.slots1Specified) {
            uint slots1 = instance.slots1;
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(slots1, dest);
        }
        if(instance.slots2Specified) {
            uint slots2 = instance.slots2;
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(slots2, dest);
        }
        // Unknown fields retained on this instance are appended after field 13.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
