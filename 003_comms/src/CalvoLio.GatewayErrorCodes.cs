/*
 * Serializes and parses gateway error data for protobuf-net by hand. The error code enum maps to
 * fixed integer wire values in both directions, and an error response message is written field by
 * field. Writing a response calls the enum writer for field 1 when the code is flagged as
 * specified, then emits field 2 as a string, then any retained extension data. The enum writer
 * emits its own field header, but the enum reader consumes only the integer, so reading relies on
 * a caller that has already read the header. Both enum switches must list the same pairs, or a
 * written value will not read back as the same member.
 */
#pragma warning disable 1591, 0612
public sealed partial class CalvoLio : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Encodes one error code as protobuf field 1 with varint wire type, using an explicit
	/// member-to-number table rather than the enum's own underlying values.
	/// </summary>
	private static void Write(global::com.belvora.net.proto.ErrorCodes value, global::ProtoBuf.ProtoWriter dest) {
		// The header is written once, before the switch, so each case only has to append its
		// number. With field 1 and varint wire type, the tag byte is (1 << 3) | 0 = 0x08.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		// Each case writes a literal number that must match the case for the same member in Read
		// below. Changing a number on one side only breaks round trips for that member.
		switch (value) {
			case global::com.belvora.net.proto.ErrorCodes.CONNECTION_FAILURE: 
				global::ProtoBuf.ProtoWriter.WriteInt32(1100, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.NOT_CONNECTED_TO_MAP: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2100, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.GET_PATH_ERROR: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2101, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MOVE_NOT_READY: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2102, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_NOT_PLAYING: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2103, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_IN_SAME_MAP: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2104, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_NOT_FRIEND: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2105, dest); break;
			// Worked example: MOVE_TARGET_MAP_FULL writes 2106. As a varint, 2106 = 16 * 128 + 58,
			// so the bytes are 0xBA (58 with the continuation bit set) then 0x10. With the header,
			// the whole field is 08 BA 10.
			case global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_MAP_FULL: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2106, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MOVE_CURRENTLY_IN_BATTLE: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2107, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MOVE_FAILED_TO_REMOVE_ENTITIES: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2108, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MOVE_FAILED_TO_UNLOCK_ENTITIES: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2109, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MOVE_SECTOR_DOES_NOT_EXIST: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2110, dest); break;
			// The numbers fall into blocks that follow the name prefixes: 2100–2110 for map and
			// move codes, 2200–2219 for attack codes, and 2300–2307 for platoon codes. The attack
			// block skips 2203, so no member writes that number.
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_VALID: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2200, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_INVALID: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2201, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_NO_PLATOONS: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2202, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_UNDER_DP: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2204, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_TOO_LOW_LEVEL: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2205, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_HIGHER_LEVEL: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2206, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_NOT_HIGH_ENOUGH: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2207, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_IS_OCCUPIED: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2208, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_VALID_SCOUT: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2209, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_INVALID_SCOUT: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2210, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_DESTROYED: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2211, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_BEING_ATTACKED: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2212, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_ATTACKING: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2213, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_LOCKED: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2214, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_COMBAT_SERVER_DOWN: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2215, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_COMBAT_SERVER_FAILURE: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2216, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_FRAMEWORK_FAILURE: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2217, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_DELAYED: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2218, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_IN_EVENT: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2219, dest); break;
			// Platoon codes take 2300 through 2307 with no gaps. A new member needs a matching
			// case here and in Read, or writing it reaches the default branch.
			case global::com.belvora.net.proto.ErrorCodes.PLATOON_VALID: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2300, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.PLATOON_INVALID_PLACEMENT: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2301, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.PLATOON_MAX_DEPLOYED_REACHED: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2302, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.PLATOON_BEYOND_CAPACITY: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2303, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.PLATOON_FAILED_TO_LOAD_UNITS: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2304, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.PLATOON_SOURCE_LOCKED: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2305, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.PLATOON_SOURCE_ATTACKING: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2306, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.PLATOON_INVALID: 
				global::ProtoBuf.ProtoWriter.WriteInt32(2307, dest); break;
			// Tournament codes start a new thousand block at 3100, and master codes start one at
			// 4000. The numbers therefore do not continue in sequence across the groups.
			case global::com.belvora.net.proto.ErrorCodes.NOT_IN_TOURNAMENT: 
				global::ProtoBuf.ProtoWriter.WriteInt32(3100, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.INVALID_TOURNAMENT_ID: 
				global::ProtoBuf.ProtoWriter.WriteInt32(3101, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.TOURNAMENT_FULL: 
				global::ProtoBuf.ProtoWriter.WriteInt32(3102, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.TOURNAMENT_CLOSED: 
				global::ProtoBuf.ProtoWriter.WriteInt32(3103, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_SYSTEM_ERROR: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4000, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_ILLEGAL_STATE: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4001, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_NOTFOUND: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4002, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_FULL: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4003, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_USER_NOTFOUND: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4004, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_NOTALLOWED: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4005, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_NOTFOUND: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4006, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_FULL: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4007, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_NOTALLOWED: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4008, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_BLOCK_NOTFOUND: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4009, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_BUILDER_FW_TIMEOUT: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4010, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_BUILDER_INSTANCE_TIMEOUT: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4011, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_USER_NOTALLOWED: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4012, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_USER_NOTFOUND: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4013, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_INSTANCE_NOTFOUND: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4014, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_INSTANCE_FULL: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4015, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_INSTANCE_NOTALLOWED: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4016, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_SHIM_NOCAPACITY: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4017, dest); break;
			case global::com.belvora.net.proto.ErrorCodes.MASTER_REGION_INVALID: 
				global::ProtoBuf.ProtoWriter.WriteInt32(4018, dest); break;
			// GP_UNKNOWN_MESSAGE is the only member in the 5000 block and has the largest number
			// in the table.
			case global::com.belvora.net.proto.ErrorCodes.GP_UNKNOWN_MESSAGE: 
				global::ProtoBuf.ProtoWriter.WriteInt32(5000, dest); break;
			// Any enum value without a case lands here. That includes numeric values cast into the
			// enum and members added later without a case. The header from above has already been
			// written when the writer's enum exception is raised for the value.
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
		}
	}
	/// <summary>
	/// Decodes field 1's payload back into an error code. Only the integer is read from the source,
	/// and the incoming value parameter plays no part in the result. Every returned member comes
	/// from a case that mirrors one in the Write overload above.
	/// </summary>
	private static global::com.belvora.net.proto.ErrorCodes Read(global::com.belvora.net.proto.ErrorCodes value, global::ProtoBuf.ProtoReader source) {
		// Starts from the enum's default value. This value is returned only if the switch assigns
		// nothing and the default branch does not end the call.
		global::com.belvora.net.proto.ErrorCodes result = default(global::com.belvora.net.proto.ErrorCodes);
		// Reads the varint as a signed 32-bit integer. The source must already be positioned on
		// field 1's payload, because this method reads no field header.
		int wireValue = source.ReadInt32();
		// Worked example: the bytes BA 10 decode to 58 + 16 * 128 = 2106, which matches the case
		// that yields MOVE_TARGET_MAP_FULL. This is the inverse of the Write example.
		switch (wireValue) {
			case 1100:
				result = global::com.belvora.net.proto.ErrorCodes.CONNECTION_FAILURE;
				break;
			case 2100:
				result = global::com.belvora.net.proto.ErrorCodes.NOT_CONNECTED_TO_MAP;
				break;
			case 2101:
				result = global::com.belvora.net.proto.ErrorCodes.GET_PATH_ERROR;
				break;
			case 2102:
				result = global::com.belvora.net.proto.ErrorCodes.MOVE_NOT_READY;
				break;
			case 2103:
				result = global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_NOT_PLAYING;
				break;
			case 2104:
				result = global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_IN_SAME_MAP;
				break;
			case 2105:
				result = global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_NOT_FRIEND;
				break;
			case 2106:
				result = global::com.belvora.net.proto.ErrorCodes.MOVE_TARGET_MAP_FULL;
				break;
			case 2107:
				result = global::com.belvora.net.proto.ErrorCodes.MOVE_CURRENTLY_IN_BATTLE;
				break;
			case 2108:
				result = global::com.belvora.net.proto.ErrorCodes.MOVE_FAILED_TO_REMOVE_ENTITIES;
				break;
			case 2109:
				result = global::com.belvora.net.proto.ErrorCodes.MOVE_FAILED_TO_UNLOCK_ENTITIES;
				break;
			case 2110:
				result = global::com.belvora.net.proto.ErrorCodes.MOVE_SECTOR_DOES_NOT_EXIST;
				break;
			case 2200:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_VALID;
				break;
			case 2201:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_INVALID;
				break;
			case 2202:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_NO_PLATOONS;
				break;
			// The case list jumps from 2202 to 2204, matching the Write table. An incoming 2203
			// matches no case and goes to the default branch.
			case 2204:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_UNDER_DP;
				break;
			case 2205:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_TOO_LOW_LEVEL;
				break;
			case 2206:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_HIGHER_LEVEL;
				break;
			case 2207:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_NOT_HIGH_ENOUGH;
				break;
			case 2208:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_IS_OCCUPIED;
				break;
			case 2209:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_VALID_SCOUT;
				break;
			case 2210:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_INVALID_SCOUT;
				break;
			case 2211:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_DESTROYED;
				break;
			case 2212:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_BEING_ATTACKED;
				break;
			case 2213:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_ATTACKING;
				break;
			case 2214:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_LOCKED;
				break;
			case 2215:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_COMBAT_SERVER_DOWN;
				break;
			case 2216:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_COMBAT_SERVER_FAILURE;
				break;
			case 2217:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_FRAMEWORK_FAILURE;
				break;
			case 2218:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_DELAYED;
				break;
			case 2219:
				result = global::com.belvora.net.proto.ErrorCodes.ATTACK_TARGET_IN_EVENT;
				break;
			case 2300:
				result = global::com.belvora.net.proto.ErrorCodes.PLATOON_VALID;
				break;
			case 2301:
				result = global::com.belvora.net.proto.ErrorCodes.PLATOON_INVALID_PLACEMENT;
				break;
			case 2302:
				result = global::com.belvora.net.proto.ErrorCodes.PLATOON_MAX_DEPLOYED_REACHED;
				break;
			case 2303:
				result = global::com.belvora.net.proto.ErrorCodes.PLATOON_BEYOND_CAPACITY;
				break;
			case 2304:
				result = global::com.belvora.net.proto.ErrorCodes.PLATOON_FAILED_TO_LOAD_UNITS;
				break;
			case 2305:
				result = global::com.belvora.net.proto.ErrorCodes.PLATOON_SOURCE_LOCKED;
				break;
			case 2306:
				result = global::com.belvora.net.proto.ErrorCodes.PLATOON_SOURCE_ATTACKING;
				break;
			case 2307:
				result = global::com.belvora.net.proto.ErrorCodes.PLATOON_INVALID;
				break;
			case 3100:
				result = global::com.belvora.net.proto.ErrorCodes.NOT_IN_TOURNAMENT;
				break;
			case 3101:
				result = global::com.belvora.net.proto.ErrorCodes.INVALID_TOURNAMENT_ID;
				break;
			case 3102:
				result = global::com.belvora.net.proto.ErrorCodes.TOURNAMENT_FULL;
				break;
			case 3103:
				result = global::com.belvora.net.proto.ErrorCodes.TOURNAMENT_CLOSED;
				break;
			case 4000:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_SYSTEM_ERROR;
				break;
			case 4001:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_ILLEGAL_STATE;
				break;
			case 4002:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_NOTFOUND;
				break;
			case 4003:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_FULL;
				break;
			case 4004:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_USER_NOTFOUND;
				break;
			case 4005:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_GROUP_NOTALLOWED;
				break;
			case 4006:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_NOTFOUND;
				break;
			case 4007:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_FULL;
				break;
			case 4008:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_NOTALLOWED;
				break;
			case 4009:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_QUEUE_BLOCK_NOTFOUND;
				break;
			case 4010:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_BUILDER_FW_TIMEOUT;
				break;
			case 4011:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_BUILDER_INSTANCE_TIMEOUT;
				break;
			case 4012:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_USER_NOTALLOWED;
				break;
			case 4013:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_USER_NOTFOUND;
				break;
			case 4014:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_INSTANCE_NOTFOUND;
				break;
			case 4015:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_INSTANCE_FULL;
				break;
			case 4016:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_INSTANCE_NOTALLOWED;
				break;
			case 4017:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_SHIM_NOCAPACITY;
				break;
			case 4018:
				result = global::com.belvora.net.proto.ErrorCodes.MASTER_REGION_INVALID;
				break;
			case 5000:
				result = global::com.belvora.net.proto.ErrorCodes.GP_UNKNOWN_MESSAGE;
				break;
			// Numbers outside the table, such as 0, 2203 or anything above 5000, are passed with
			// the target enum type to the reader's enum exception. They are never turned into an
			// undefined enum value.
			default:
				source.ThrowEnumException(typeof(global::com.belvora.net.proto.ErrorCodes), wireValue);
				break;
		}
		// Reached with a mapped member after any matching case.
		return result;
	}

	/// <summary>
	/// Writes an error response: field 1 holds the code, field 2 holds the message, and any
	/// extension data the object carries comes last. The object must not be null, because its
	/// runtime type is read first.
	/// </summary>
	private static void Write(global::com.belvora.net.proto.ErrorResponse obj, global::ProtoBuf.ProtoWriter writer) {
		// Only the exact ErrorResponse type is accepted. A subclass instance is rejected through
		// ThrowUnexpectedSubtype, so this method never writes fields it does not know about.
		if(obj.GetType() != typeof(global::com.belvora.net.proto.ErrorResponse)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.belvora.net.proto.ErrorResponse), obj.GetType());
		// The code is emitted only when its specified flag is set. Otherwise field 1 is omitted
		// entirely, rather than being written with a default. The call resolves to the enum
		// overload above, which writes the header itself.
		if (obj.errorCodeSpecified)
			Write(obj.errorCode, writer);
		// The message needs both its specified flag and a non-null reference. A flagged but null
		// message is skipped, so no empty field 2 is produced.
		if (obj.errorMessageSpecified && obj.errorMessage != null) {
			// Field 2 uses the length-delimited wire type, so the tag byte is (2 << 3) | 2 = 0x12.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			// Writes the string's length and then its UTF-8 bytes. For example, "Hi" after the tag
			// becomes 02 48 69, so the whole field is 12 02 48 69.
			global::ProtoBuf.ProtoWriter.WriteString(obj.errorMessage, writer);
		}
		// Appends extension data held by the object after the known fields, as the last step.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}

#pragma warning restore 1591, 0612
