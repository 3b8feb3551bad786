/*
 * Hand-written protobuf-net serializers for three message types, StrikersState, UDPhandshake and
 * Vec2, plus the StrikersHitState enum, all held on this TypeModel subclass. Each Write emits only
 * the fields it has values for: for StrikersState and UDPhandshake that means fields whose
 * Specified flag is set, while Vec2 always emits both coordinates. Each Write then replays any
 * stored extension data. Each Read loops over field headers, creates the instance on the first
 * field if none was supplied, sets each value along with its Specified flag, and keeps
 * unrecognised fields as extension data so a later Write can send them again. GetKeyImpl maps a
 * type to its key in the knownTypes table.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using game.combat.comms;

public sealed partial class CalvoLio : TypeModel
{
	/// <summary>
	/// Writes fields in ascending number order, 1 to 11 and then 15 to 18. Floats use Fixed32 (four
	/// bytes), uints, bools and enums use varints, and strings are length-prefixed.
	/// </summary>
	private static void Write(StrikersState instance, ProtoWriter dest)
	{
		// Only the exact type is accepted, because a subclass's extra members would have no field
		// numbers here and would be dropped without notice.
		if (instance.GetType() != typeof(StrikersState))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StrikersState), instance.GetType());
		}
		// A Specified flag that is false leaves the field off the wire entirely, so the reader can
		// tell "absent" apart from a zero value.
		if (instance.xSpecified)
		{
			float x = instance.x;
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(x, dest);
		}
		if (instance.ySpecified)
		{
			float y = instance.y;
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(y, dest);
		}
		if (instance.idSpecified)
		{
			uint id = instance.id;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(id, dest);
		}
		if (instance.isLandingSpecified)
		{
			bool isLanding = instance.isLanding;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isLanding, dest);
		}
		if (instance.healthSpecified)
		{
			float health = instance.health;
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(health, dest);
		}
		if (instance.zSpecified)
		{
			float z = instance.z;
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(z, dest);
		}
		if (instance.hitSpecified)
		{
			StrikersState.StrikersHitState hit = instance.hit;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			// Each hit state is mapped to its wire number explicitly rather than cast. A value
			// outside the five named members reaches the default branch and throws.
			switch (hit)
			{
				case StrikersState.StrikersHitState.HIT_NONE:
					ProtoWriter.WriteInt32(0, dest);
					break;
				case StrikersState.StrikersHitState.HIT_BY_PROJECTILE:
					ProtoWriter.WriteInt32(1, dest);
					break;
				case StrikersState.StrikersHitState.HIT_FRIENDLY:
					ProtoWriter.WriteInt32(2, dest);
					break;
				case StrikersState.StrikersHitState.HIT_AOE_DAMAGE:
					ProtoWriter.WriteInt32(3, dest);
					break;
				case StrikersState.StrikersHitState.HIT_DEAD:
					ProtoWriter.WriteInt32(4, dest);
					break;
				default:
					ProtoWriter.ThrowEnumException(dest, hit);
					break;
			}
		}
		if (instance.usageLimitSpecified)
		{
			uint usageLimit = instance.usageLimit;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(usageLimit, dest);
		}
		if (instance.targetIdSpecified)
		{
			uint targetId = instance.targetId;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(targetId, dest);
		}
		if (instance.fuelSpecified)
		{
			float fuel = instance.fuel;
			ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(fuel, dest);
		}
		if (instance.statusSpecified)
		{
			ComponentState.FireStatus status = instance.status;
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			// FireStatus is range-checked and then cast, so the wire number is the enum's numeric
			// value. For example, 3 is written as 3, while 8 or -1 throws.
			int fireStatusValue = (int)status;
			if (fireStatusValue >= 0 && fireStatusValue <= 7)
			{
				ProtoWriter.WriteInt32(fireStatusValue, dest);
			}
			else
			{
				ProtoWriter.ThrowEnumException(dest, status);
			}
		}
		if (instance.strikerstypeSpecified)
		{
			string strikerstype = instance.strikerstype;
			// A null string is skipped even when its flag is set, so the field is left out rather
			// than sent empty. The Read side then sees no field 18 at all.
			if (strikerstype != null)
			{
				ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
				ProtoWriter.WriteString(strikerstype, dest);
			}
		}
		if (instance.ownerIndSpecified)
		{
			uint ownerInd = instance.ownerInd;
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(ownerInd, dest);
		}
		if (instance.slotIndSpecified)
		{
			uint slotInd = instance.slotInd;
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(slotInd, dest);
		}
		if (instance.slotNameSpecified)
		{
			string slotName = instance.slotName;
			if (slotName != null)
			{
				ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
				ProtoWriter.WriteString(slotName, dest);
			}
		}
		// Unknown fields captured by an earlier Read are appended after the known ones, so a
		// message passing through this code keeps fields this model does not define.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Either fills the supplied instance or, if it is null, creates one the first time any field
	/// is seen. Fields not present on the wire keep whatever the instance already held.
	/// </summary>
	private static StrikersState Read(StrikersState instance, ProtoReader source)
	{
		// Declared outside the loop, but every path through the switch either assigns it or
		// throws, so the default is never stored in instance.hit.
		StrikersState.StrikersHitState strikersHitState = default(StrikersState.StrikersHitState);
		// As with strikersHitState, the value range-checked below either replaces this default or
		// throws before it is stored.
		ComponentState.FireStatus fireStatus = default(ComponentState.FireStatus);
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					// NoteObject registers the new object with the reader before any field is
					// stored into it.
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.x = source.ReadSingle();
				instance.xSpecified = true;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.y = source.ReadSingle();
				instance.ySpecified = true;
				continue;
			}
			if (fieldNumber == 3)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.id = source.ReadUInt32();
				instance.idSpecified = true;
				continue;
			}
			if (fieldNumber == 4)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.isLanding = source.ReadBoolean();
				instance.isLandingSpecified = true;
				continue;
			}
			if (fieldNumber == 5)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.health = source.ReadSingle();
				instance.healthSpecified = true;
				continue;
			}
			if (fieldNumber == 6)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.z = source.ReadSingle();
				instance.zSpecified = true;
				continue;
			}
			if (fieldNumber == 7)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				// Only the five known wire numbers are accepted. For example, 5 reaches the
				// default branch and throws instead of producing an unnamed enum value.
				int wireValue = source.ReadInt32();
				switch (wireValue)
				{
					case 0:
						strikersHitState = StrikersState.StrikersHitState.HIT_NONE;
						break;
					case 1:
						strikersHitState = StrikersState.StrikersHitState.HIT_BY_PROJECTILE;
						break;
					case 2:
						strikersHitState = StrikersState.StrikersHitState.HIT_FRIENDLY;
						break;
					case 3:
						strikersHitState = StrikersState.StrikersHitState.HIT_AOE_DAMAGE;
						break;
					case 4:
						strikersHitState = StrikersState.StrikersHitState.HIT_DEAD;
						break;
					default:
						source.ThrowEnumException(typeof(StrikersState.StrikersHitState), wireValue);
						break;
				}
				instance.hit = strikersHitState;
				instance.hitSpecified = true;
				continue;
			}
			if (fieldNumber == 8)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.usageLimit = source.ReadUInt32();
				instance.usageLimitSpecified = true;
				continue;
			}
			if (fieldNumber == 9)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.targetId = source.ReadUInt32();
				instance.targetIdSpecified = true;
				continue;
			}
			if (fieldNumber == 10)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.fuel = source.ReadSingle();
				instance.fuelSpecified = true;
				continue;
			}
			if (fieldNumber == 11)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				int wireValue = source.ReadInt32();
				// Accepts 0 through 7 only. For example, 9 goes to ThrowEnumException and status
				// is not assigned.
				if (wireValue >= 0 && wireValue <= 7)
				{
					fireStatus = (ComponentState.FireStatus)wireValue;
				}
				else
				{
					source.ThrowEnumException(typeof(ComponentState.FireStatus), wireValue);
				}
				instance.status = fireStatus;
				instance.statusSpecified = true;
				continue;
			}
			if (fieldNumber == 15)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				string strikerstype = source.ReadString();
				// A null result leaves the previous string in place, but the Specified flag is
				// still set to true.
				if (strikerstype != null)
				{
					instance.strikerstype = strikerstype;
				}
				instance.strikerstypeSpecified = true;
				continue;
			}
			if (fieldNumber == 16)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.ownerInd = source.ReadUInt32();
				instance.ownerIndSpecified = true;
				continue;
			}
			if (fieldNumber == 17)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.slotInd = source.ReadUInt32();
				instance.slotIndSpecified = true;
				continue;
			}
			if (fieldNumber == 18)
			{
				if (instance == null)
				{
					StrikersState newInstance = new StrikersState();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				string slotName = source.ReadString();
				if (slotName != null)
				{
					instance.slotName = slotName;
				}
				instance.slotNameSpecified = true;
				continue;
			}
			// Any field number not handled above is kept as extension data. This includes 12 to
			// 14, which this model does not read.
			if (instance == null)
			{
				StrikersState newInstance = new StrikersState();
				ProtoReader.NoteObject(newInstance, source);
				instance = newInstance;
			}
			source.AppendExtensionData(instance);
		}
		// An empty message still yields a fresh, registered instance with no Specified flags set,
		// so callers never get null back.
		if (instance == null)
		{
			StrikersState newInstance = new StrikersState();
			ProtoReader.NoteObject(newInstance, source);
			instance = newInstance;
		}
		return instance;
	}

	/// <summary>
	/// Writes the enum on its own under field number 1 as a varint. Values matching no case fall
	/// out of the switch to ThrowEnumException.
	/// </summary>
	private static void Write(StrikersState.StrikersHitState value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
			case StrikersState.StrikersHitState.HIT_NONE:
				ProtoWriter.WriteInt32(0, dest);
				return;
			case StrikersState.StrikersHitState.HIT_BY_PROJECTILE:
				ProtoWriter.WriteInt32(1, dest);
				return;
			case StrikersState.StrikersHitState.HIT_FRIENDLY:
				ProtoWriter.WriteInt32(2, dest);
				return;
			case StrikersState.StrikersHitState.HIT_AOE_DAMAGE:
				ProtoWriter.WriteInt32(3, dest);
				return;
			case StrikersState.StrikersHitState.HIT_DEAD:
				ProtoWriter.WriteInt32(4, dest);
				return;
		}
		ProtoWriter.ThrowEnumException(dest, value);
	}

	/// <summary>
	/// Parameter value is ignored. The result comes only from the wire value, and anything outside 0..4
	/// throws.
	/// </summary>
	private static StrikersState.StrikersHitState Read(StrikersState.StrikersHitState value, ProtoReader source)
	{
		// Any value other than 0 to 4 reaches ThrowEnumException, so this default is never what a
		// call returns.
		StrikersState.StrikersHitState result = default(StrikersState.StrikersHitState);
		int wireValue = source.ReadInt32();
		switch (wireValue)
		{
			case 0:
				result = StrikersState.StrikersHitState.HIT_NONE;
				break;
			case 1:
				result = StrikersState.StrikersHitState.HIT_BY_PROJECTILE;
				break;
			case 2:
				result = StrikersState.StrikersHitState.HIT_FRIENDLY;
				break;
			case 3:
				result = StrikersState.StrikersHitState.HIT_AOE_DAMAGE;
				break;
			case 4:
				result = StrikersState.StrikersHitState.HIT_DEAD;
				break;
			default:
				source.ThrowEnumException(typeof(StrikersState.StrikersHitState), wireValue);
				break;
		}
		return result;
	}

	private static void Write(UDPhandshake instance, ProtoWriter dest)
	{
		// As with StrikersState, only the exact type is serialized; a subclass throws.
		if (instance.GetType() != typeof(UDPhandshake))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(UDPhandshake), instance.GetType());
		}
		if (instance.portSpecified)
		{
			uint port = instance.port;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(port, dest);
		}
		if (instance.closeSpecified)
		{
			bool close = instance.close;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(close, dest);
		}
		if (instance.testpacketsizeSpecified)
		{
			uint testpacketsize = instance.testpacketsize;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(testpacketsize, dest);
		}
		if (instance.dummystringSpecified)
		{
			byte[] dummystring = instance.dummystring;
			// A null byte array is left off the wire even when dummystringSpecified is true.
			if (dummystring != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteBytes(dummystring, dest);
			}
		}
		if (instance.pingIntervalSpecified)
		{
			uint pingInterval = instance.pingInterval;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(pingInterval, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Follows the same lazy-creation and extension-data pattern as the StrikersState reader, for
	/// five fields.
	/// </summary>
	private static UDPhandshake Read(UDPhandshake instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (instance == null)
				{
					UDPhandshake newInstance = new UDPhandshake();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.port = source.ReadUInt32();
				instance.portSpecified = true;
				continue;
			}
			if (fieldNumber == 2)
			{
				if (instance == null)
				{
					UDPhandshake newInstance = new UDPhandshake();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.close = source.ReadBoolean();
				instance.closeSpecified = true;
				continue;
			}
			if (fieldNumber == 3)
			{
				if (instance == null)
				{
					UDPhandshake newInstance = new UDPhandshake();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.testpacketsize = source.ReadUInt32();
				instance.testpacketsizeSpecified = true;
				continue;
			}
			if (fieldNumber == 4)
			{
				if (instance == null)
				{
					UDPhandshake newInstance = new UDPhandshake();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				// AppendBytes adds the new chunk to the array already held, so repeated field-4
				// occurrences are concatenated. For example, chunks of 3 and then 2 bytes give a
				// 5-byte array.
				byte[] dummystring = ProtoReader.AppendBytes(instance.dummystring, source);
				if (dummystring != null)
				{
					instance.dummystring = dummystring;
				}
				instance.dummystringSpecified = true;
				continue;
			}
			if (fieldNumber == 5)
			{
				if (instance == null)
				{
					UDPhandshake newInstance = new UDPhandshake();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.pingInterval = source.ReadUInt32();
				instance.pingIntervalSpecified = true;
				continue;
			}
			if (instance == null)
			{
				UDPhandshake newInstance = new UDPhandshake();
				ProtoReader.NoteObject(newInstance, source);
				instance = newInstance;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			UDPhandshake newInstance = new UDPhandshake();
			ProtoReader.NoteObject(newInstance, source);
			instance = newInstance;
		}
		return instance;
	}

	/// <summary>
	/// Vec2 has no Specified flags, so x and y are written every time, including when they are 0.
	/// An encoded Vec2 therefore always carries two Fixed32 fields, ten bytes counting both
	/// one-byte headers.
	/// </summary>
	private static void Write(Vec2 instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(Vec2))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Vec2), instance.GetType());
		}
		float x = instance.x;
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(x, dest);
		float y = instance.y;
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(y, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// A missing x or y leaves the value the instance already had, or the constructor default when
	/// the instance was created here. No flag records whether either value arrived.
	/// </summary>
	private static Vec2 Read(Vec2 instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (instance == null)
				{
					Vec2 newInstance = new Vec2();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.x = source.ReadSingle();
				continue;
			}
			if (fieldNumber == 2)
			{
				if (instance == null)
				{
					Vec2 newInstance = new Vec2();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}
				instance.y = source.ReadSingle();
				continue;
			}
			if (instance == null)
			{
				Vec2 newInstance = new Vec2();
				ProtoReader.NoteObject(newInstance, source);
				instance = newInstance;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			Vec2 newInstance = new Vec2();
			ProtoReader.NoteObject(newInstance, source);
			instance = newInstance;
		}
		return instance;
	}

	/// <summary>
	/// Looks the type up in knownTypes and returns its registered key, or -1 for a type this model
	/// does not know.
	/// </summary>
	protected override int GetKeyImpl(Type type)
	{
		int value;
		if (knownTypes.TryGetValue(type, out value))
		{
			return value;
		}
		return -1;
	}
}
