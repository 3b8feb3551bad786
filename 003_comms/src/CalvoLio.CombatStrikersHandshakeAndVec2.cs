using System;
using ProtoBuf;
using ProtoBuf.Meta;
using game.combat.comms;

public sealed partial class CalvoLio : TypeModel
{
	private static void Write(StrikersState a, ProtoWriter b)
	{
		// Only the exact type is accepted, because this writer emits only StrikersState's own
		// fields. A subclass would lose its extra members, so it throws instead.
		if (a.GetType() != typeof(StrikersState))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StrikersState), a.GetType());
		}
		if (a.xSpecified)
		{
			float num = a.x;
			// Fixed32 floats always take 4 bytes after the header, whatever the value.
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(num, b);
		}
		if (a.ySpecified)
		{
			float num2 = a.y;
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(num2, b);
		}
		if (a.idSpecified)
		{
			uint num3 = a.id;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteUInt32(num3, b);
		}
		if (a.isLandingSpecified)
		{
			bool flag = a.isLanding;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteBoolean(flag, b);
		}
		if (a.healthSpecified)
		{
			float num4 = a.health;
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(num4, b);
		}
		if (a.zSpecified)
		{
			float num5 = a.z;
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(num5, b);
		}
		if (a.hitSpecified)
		{
			StrikersState.StrikersHitState strikersHitState = a.hit;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			// Maps each named hit state to its fixed wire number, 0 to 4. Undefined enum values
			// throw instead of being written.
			switch (strikersHitState)
			{
				case 0:
					ProtoWriter.WriteInt32(0, b);
					break;
				case StrikersState.StrikersHitState.HIT_BY_PROJECTILE:
					ProtoWriter.WriteInt32(1, b);
					break;
				case StrikersState.StrikersHitState.HIT_FRIENDLY:
					ProtoWriter.WriteInt32(2, b);
					break;
				case StrikersState.StrikersHitState.HIT_AOE_DAMAGE:
					ProtoWriter.WriteInt32(3, b);
					break;
				case StrikersState.StrikersHitState.HIT_DEAD:
					ProtoWriter.WriteInt32(4, b);
					break;
				default:
					ProtoWriter.ThrowEnumException(b, strikersHitState);
					break;
			}
		}
		if (a.usageLimitSpecified)
		{
			uint num6 = a.usageLimit;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoWriter.WriteUInt32(num6, b);
		}
		if (a.targetIdSpecified)
		{
			uint num7 = a.targetId;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
			ProtoWriter.WriteUInt32(num7, b);
		}
		if (a.fuelSpecified)
		{
			float num8 = a.fuel;
			ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(num8, b);
		}
		if (a.statusSpecified)
		{
			ComponentState.FireStatus fireStatus = a.status;
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
			int fireStatusValue = (int)fireStatus;
			// Uses the same 0..7 range as the read side, so anything written here can be read
			// back.
			if (fireStatusValue >= 0 && fireStatusValue <= 7)
			{
				ProtoWriter.WriteInt32(fireStatusValue, b);
			}
			else
			{
				ProtoWriter.ThrowEnumException(b, fireStatus);
			}
		}
		if (a.strikerstypeSpecified)
		{
			string text = a.strikerstype;
			// A null string is skipped even when its Specified flag is set, so the field is absent
			// on the wire.
			if (text != null)
			{
				ProtoWriter.WriteFieldHeader(15, WireType.String, b);
				ProtoWriter.WriteString(text, b);
			}
		}
		if (a.ownerIndSpecified)
		{
			uint num9 = a.ownerInd;
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, b);
			ProtoWriter.WriteUInt32(num9, b);
		}
		if (a.slotIndSpecified)
		{
			uint num10 = a.slotInd;
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, b);
			ProtoWriter.WriteUInt32(num10, b);
		}
		if (a.slotNameSpecified)
		{
			string text2 = a.slotName;
			if (text2 != null)
			{
				ProtoWriter.WriteFieldHeader(18, WireType.String, b);
				ProtoWriter.WriteString(text2, b);
			}
		}
		// Extension data is appended after the known fields, so unknown fields kept by Read are
		// written out again at the end of the message.
		ProtoWriter.AppendExtensionData((IExtensible)a, b);
	}

	/// <summary>
	/// Builds the target lazily: an instance is created and registered with NoteObject only when
	/// the first field arrives, so a caller may pass null. Each branch repeats this because any
	/// field may come first.
	/// </summary>
	private static StrikersState Read(StrikersState a, ProtoReader b)
	{
		// Declared outside the loop, but every path through the switch either assigns it or
		// throws, so the default is never stored in a.hit.
		StrikersState.StrikersHitState strikersHitState = default(StrikersState.StrikersHitState);
		ComponentState.FireStatus fireStatus = default(ComponentState.FireStatus);
		int num;
		// ReadFieldHeader returns 0 at the end of the message, which ends the loop. A repeated
		// field number simply overwrites the earlier value.
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (a == null)
				{
					StrikersState strikersState = new StrikersState();
					ProtoReader.NoteObject(strikersState, b);
					a = strikersState;
				}
				float num2 = b.ReadSingle();
				a.x = num2;
				a.xSpecified = true;
				continue;
			}
			if (num == 2)
			{
				if (a == null)
				{
					StrikersState strikersState2 = new StrikersState();
					ProtoReader.NoteObject(strikersState2, b);
					a = strikersState2;
				}
				float num3 = b.ReadSingle();
				a.y = num3;
				a.ySpecified = true;
				continue;
			}
			if (num == 3)
			{
				if (a == null)
				{
					StrikersState strikersState3 = new StrikersState();
					ProtoReader.NoteObject(strikersState3, b);
					a = strikersState3;
				}
				a.id = b.ReadUInt32();
				a.idSpecified = true;
				continue;
			}
			if (num == 4)
			{
				if (a == null)
				{
					StrikersState strikersState4 = new StrikersState();
					ProtoReader.NoteObject(strikersState4, b);
					a = strikersState4;
				}
				bool flag = b.ReadBoolean();
				a.isLanding = flag;
				a.isLandingSpecified = true;
				continue;
			}
			if (num == 5)
			{
				if (a == null)
				{
					StrikersState strikersState5 = new StrikersState();
					ProtoReader.NoteObject(strikersState5, b);
					a = strikersState5;
				}
				float num4 = b.ReadSingle();
				a.health = num4;
				a.healthSpecified = true;
				continue;
			}
			if (num == 6)
			{
				if (a == null)
				{
					StrikersState strikersState6 = new StrikersState();
					ProtoReader.NoteObject(strikersState6, b);
					a = strikersState6;
				}
				float num5 = b.ReadSingle();
				a.z = num5;
				a.zSpecified = true;
				continue;
			}
			if (num == 7)
			{
				if (a == null)
				{
					StrikersState strikersState7 = new StrikersState();
					ProtoReader.NoteObject(strikersState7, b);
					a = strikersState7;
				}
				int num6 = b.ReadInt32();
				switch (num6)
				{
					case 0:
						strikersHitState = 0;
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
						b.ThrowEnumException(typeof(StrikersState.StrikersHitState), num6);
						break;
				}
				a.hit = strikersHitState;
				a.hitSpecified = true;
				continue;
			}
			if (num == 8)
			{
				if (a == null)
				{
					StrikersState strikersState8 = new StrikersState();
					ProtoReader.NoteObject(strikersState8, b);
					a = strikersState8;
				}
				a.usageLimit = b.ReadUInt32();
				a.usageLimitSpecified = true;
				continue;
			}
			if (num == 9)
			{
				if (a == null)
				{
					StrikersState strikersState9 = new StrikersState();
					ProtoReader.NoteObject(strikersState9, b);
					a = strikersState9;
				}
				a.targetId = b.ReadUInt32();
				a.targetIdSpecified = true;
				continue;
			}
			if (num == 10)
			{
				if (a == null)
				{
					StrikersState strikersState10 = new StrikersState();
					ProtoReader.NoteObject(strikersState10, b);
					a = strikersState10;
				}
				float num7 = b.ReadSingle();
				a.fuel = num7;
				a.fuelSpecified = true;
				continue;
			}
			if (num == 11)
			{
				if (a == null)
				{
					StrikersState strikersState11 = new StrikersState();
					ProtoReader.NoteObject(strikersState11, b);
					a = strikersState11;
				}
				int num8 = b.ReadInt32();
				// FireStatus is checked as a numeric range rather than by named cases, so every
				// value from 0 to 7 is accepted. A value such as 8 or -1 throws.
				if (num8 >= 0 && num8 <= 7)
				{
					fireStatus = (ComponentState.FireStatus)num8;
				}
				else
				{
					b.ThrowEnumException(typeof(ComponentState.FireStatus), num8);
				}
				a.status = fireStatus;
				a.statusSpecified = true;
				continue;
			}
			if (num == 15)
			{
				if (a == null)
				{
					StrikersState strikersState12 = new StrikersState();
					ProtoReader.NoteObject(strikersState12, b);
					a = strikersState12;
				}
				string text = b.ReadString();
				// If the reader returns null, the existing value is kept, but the Specified flag
				// is still set to true.
				if (text != null)
				{
					a.strikerstype = text;
				}
				a.strikerstypeSpecified = true;
				continue;
			}
			if (num == 16)
			{
				if (a == null)
				{
					StrikersState strikersState13 = new StrikersState();
					ProtoReader.NoteObject(strikersState13, b);
					a = strikersState13;
				}
				a.ownerInd = b.ReadUInt32();
				a.ownerIndSpecified = true;
				continue;
			}
			if (num == 17)
			{
				if (a == null)
				{
					StrikersState strikersState14 = new StrikersState();
					ProtoReader.NoteObject(strikersState14, b);
					a = strikersState14;
				}
				a.slotInd = b.ReadUInt32();
				a.slotIndSpecified = true;
				continue;
			}
			if (num == 18)
			{
				if (a == null)
				{
					StrikersState strikersState15 = new StrikersState();
					ProtoReader.NoteObject(strikersState15, b);
					a = strikersState15;
				}
				string text2 = b.ReadString();
				if (text2 != null)
				{
					a.slotName = text2;
				}
				a.slotNameSpecified = true;
				continue;
			}
			// Every field number not handled above, including 12 to 14 and anything above 18, is
			// kept as extension data instead of being dropped.
			if (a == null)
			{
				StrikersState strikersState16 = new StrikersState();
				ProtoReader.NoteObject(strikersState16, b);
				a = strikersState16;
			}
			b.AppendExtensionData((IExtensible)a);
		}
		// An empty message, where the loop never runs, still yields a new registered instance
		// rather than null.
		if (a == null)
		{
			StrikersState strikersState17 = new StrikersState();
			ProtoReader.NoteObject(strikersState17, b);
			a = strikersState17;
		}
		return a;
	}

	private static void Write(StrikersState.StrikersHitState a, ProtoWriter b)
	{
		// Writes a bare enum value wrapped as field 1, using the same 0..4 numbers as field 7 of
		// StrikersState.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		switch (a)
		{
			case 0:
				ProtoWriter.WriteInt32(0, b);
				return;
			case StrikersState.StrikersHitState.HIT_BY_PROJECTILE:
				ProtoWriter.WriteInt32(1, b);
				return;
			case StrikersState.StrikersHitState.HIT_FRIENDLY:
				ProtoWriter.WriteInt32(2, b);
				return;
			case StrikersState.StrikersHitState.HIT_AOE_DAMAGE:
				ProtoWriter.WriteInt32(3, b);
				return;
			case StrikersState.StrikersHitState.HIT_DEAD:
				ProtoWriter.WriteInt32(4, b);
				return;
		}
		ProtoWriter.ThrowEnumException(b, a);
	}

	/// <summary>
	/// Parameter a is ignored. The result comes only from the wire value, and anything outside 0..4
	/// throws.
	/// </summary>
	private static StrikersState.StrikersHitState Read(StrikersState.StrikersHitState a, ProtoReader b)
	{
		StrikersState.StrikersHitState strikersHitState = default(StrikersState.StrikersHitState);
		int num = b.ReadInt32();
		switch (num)
		{
			case 0:
				strikersHitState = 0;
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
				b.ThrowEnumException(typeof(StrikersState.StrikersHitState), num);
				break;
		}
		return strikersHitState;
	}

	private static void Write(UDPhandshake a, ProtoWriter b)
	{
		if (a.GetType() != typeof(UDPhandshake))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(UDPhandshake), a.GetType());
		}
		// Each field is written only when its Specified flag is set, so a zero port or a false
		// close can still be sent explicitly.
		if (a.portSpecified)
		{
			uint num = a.port;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(num, b);
		}
		if (a.closeSpecified)
		{
			bool flag = a.close;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteBoolean(flag, b);
		}
		if (a.testpacketsizeSpecified)
		{
			uint num2 = a.testpacketsize;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteUInt32(num2, b);
		}
		if (a.dummystringSpecified)
		{
			byte[] array = a.dummystring;
			if (array != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, b);
				ProtoWriter.WriteBytes(array, b);
			}
		}
		if (a.pingIntervalSpecified)
		{
			uint num3 = a.pingInterval;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteUInt32(num3, b);
		}
		ProtoWriter.AppendExtensionData((IExtensible)a, b);
	}

	private static UDPhandshake Read(UDPhandshake a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (a == null)
				{
					UDPhandshake uDPhandshake = new UDPhandshake();
					ProtoReader.NoteObject(uDPhandshake, b);
					a = uDPhandshake;
				}
				a.port = b.ReadUInt32();
				a.portSpecified = true;
				continue;
			}
			if (num == 2)
			{
				if (a == null)
				{
					UDPhandshake uDPhandshake2 = new UDPhandshake();
					ProtoReader.NoteObject(uDPhandshake2, b);
					a = uDPhandshake2;
				}
				bool flag = b.ReadBoolean();
				a.close = flag;
				a.closeSpecified = true;
				continue;
			}
			if (num == 3)
			{
				if (a == null)
				{
					UDPhandshake uDPhandshake3 = new UDPhandshake();
					ProtoReader.NoteObject(uDPhandshake3, b);
					a = uDPhandshake3;
				}
				a.testpacketsize = b.ReadUInt32();
				a.testpacketsizeSpecified = true;
				continue;
			}
			if (num == 4)
			{
				if (a == null)
				{
					UDPhandshake uDPhandshake4 = new UDPhandshake();
					ProtoReader.NoteObject(uDPhandshake4, b);
					a = uDPhandshake4;
				}
				// AppendBytes adds to any bytes already in dummystring, so a repeated field 4
				// concatenates. For example, 3 bytes followed by 2 bytes gives 5.
				byte[] array = ProtoReader.AppendBytes(a.dummystring, b);
				if (array != null)
				{
					a.dummystring = array;
				}
				a.dummystringSpecified = true;
				continue;
			}
			if (num == 5)
			{
				if (a == null)
				{
					UDPhandshake uDPhandshake5 = new UDPhandshake();
					ProtoReader.NoteObject(uDPhandshake5, b);
					a = uDPhandshake5;
				}
				a.pingInterval = b.ReadUInt32();
				a.pingIntervalSpecified = true;
				continue;
			}
			if (a == null)
			{
				UDPhandshake uDPhandshake6 = new UDPhandshake();
				ProtoReader.NoteObject(uDPhandshake6, b);
				a = uDPhandshake6;
			}
			b.AppendExtensionData((IExtensible)a);
		}
		if (a == null)
		{
			UDPhandshake uDPhandshake7 = new UDPhandshake();
			ProtoReader.NoteObject(uDPhandshake7, b);
			a = uDPhandshake7;
		}
		return a;
	}

	/// <summary>
	/// Vec2 has no Specified flags, so x and y are always written, even when they are zero.
	/// </summary>
	private static void Write(Vec2 a, ProtoWriter b)
	{
		if (a.GetType() != typeof(Vec2))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Vec2), a.GetType());
		}
		float num = a.x;
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, b);
		ProtoWriter.WriteSingle(num, b);
		float num2 = a.y;
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, b);
		ProtoWriter.WriteSingle(num2, b);
		ProtoWriter.AppendExtensionData((IExtensible)a, b);
	}

	private static Vec2 Read(Vec2 a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			// A field missing from the input leaves x or y at its existing value, or at the
			// constructor default for a new instance.
			if (num == 1)
			{
				if (a == null)
				{
					Vec2 vec = new Vec2();
					ProtoReader.NoteObject(vec, b);
					a = vec;
				}
				float num2 = b.ReadSingle();
				a.x = num2;
				continue;
			}
			if (num == 2)
			{
				if (a == null)
				{
					Vec2 vec2 = new Vec2();
					ProtoReader.NoteObject(vec2, b);
					a = vec2;
				}
				float num3 = b.ReadSingle();
				a.y = num3;
				continue;
			}
			if (a == null)
			{
				Vec2 vec3 = new Vec2();
				ProtoReader.NoteObject(vec3, b);
				a = vec3;
			}
			b.AppendExtensionData((IExtensible)a);
		}
		if (a == null)
		{
			Vec2 vec4 = new Vec2();
			ProtoReader.NoteObject(vec4, b);
			a = vec4;
		}
		return a;
	}

	/// <summary>
	/// Returns -1 for any type not in knownTypes, which tells the TypeModel that this model does
	/// not handle that type.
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
