/*
 * Serializes combat messages with protobuf-net for this partial TypeModel. It covers
 * ComponentDesc, ComponentState, its FireStatus enum, Coord, FinalShipHealth and FleetDesc. Each
 * Write method first rejects subclasses, then emits a field only when its Specified flag is set
 * (and, for strings, when the value is non-null), and appends any stored extension data last. Each
 * Read method loops over field headers, creating the instance on first need. It stores each value
 * with its Specified flag and keeps unknown fields as extension data, so a read followed by a
 * write carries them through. FleetDesc nests ShipDesc items as length-delimited sub-messages
 * through the ShipDesc overload of Write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class CalvoLio : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Decodes a ComponentDesc, merging into the passed instance when one is given, otherwise
	/// building a new one. A field that appears twice on the wire ends with the later value,
	/// because each case simply overwrites.
	/// </summary>
	private static game.combat.comms.ComponentDesc Read(game.combat.comms.ComponentDesc instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; each case uses continue to fetch the next header.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					{
						// The instance is created lazily, and NoteObject registers the new object
						// with the reader before any field is stored. The same guard repeats in
						// every case, so whichever field comes first does the creation.
						if (instance == null) { instance = new game.combat.comms.ComponentDesc(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						string value = reader.ReadString();
						// Only a non-null string replaces the field, yet the Specified flag is set
						// either way, so the field counts as present even if nothing was stored.
						if ((object)value != null) instance.componentID = value;
						// Setting the flag records that the field was on the wire, which lets the
						// writer re-emit it even when it holds a default such as an empty string.
						instance.componentIDSpecified = true;
						continue;
					}
				case 2:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentDesc(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						string value = reader.ReadString();
						if ((object)value != null) instance.slotID = value;
						instance.slotIDSpecified = true;
						continue;
					}
				case 3:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentDesc(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						// Both ID fields are read as unsigned varints, matching the Variant wire
						// type used for uint fields elsewhere in this class.
						instance.externId = reader.ReadUInt32();
						instance.externIdSpecified = true;
						continue;
					}
				case 4:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentDesc(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						instance.externBId = reader.ReadUInt32();
						instance.externBIdSpecified = true;
						continue;
					}
				case 5:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentDesc(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						// Float fields are four-byte Fixed32 values on the wire, read with
						// ReadSingle.
						instance.delayBeforeFire = reader.ReadSingle();
						instance.delayBeforeFireSpecified = true;
						continue;
					}
				case 6:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentDesc(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						instance.delayAfterFire = reader.ReadSingle();
						instance.delayAfterFireSpecified = true;
						continue;
					}
				case 7:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentDesc(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						instance.damageScaler = reader.ReadSingle();
						instance.damageScalerSpecified = true;
						continue;
					}
				default:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentDesc(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						// Unknown field numbers are not dropped; the reader copies them into the
						// instance's extension store so they survive a round trip.
						reader.AppendExtensionData(instance);
						continue;
					}
			}
		}
		// A message with no fields at all still yields a new, empty instance rather than null.
		if (instance == null) { instance = new game.combat.comms.ComponentDesc(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
		return instance;
	}
	/// <summary>
	/// Encodes a ComponentState in ascending field order: 1, 2, 3, 13, 14, 15, 21, 22.
	/// </summary>
	private static void Write(game.combat.comms.ComponentState instance, ProtoBuf.ProtoWriter writer)
	{
		// The field layout below matches only the exact ComponentState type, so any subclass
		// instance is refused before anything is written.
		if (instance.GetType() != typeof(game.combat.comms.ComponentState))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.ComponentState), instance.GetType());
		}
		// Fields whose Specified flag is false are left out entirely. The reader then leaves their
		// flags false, so presence survives a round trip.
		if (instance.indexSpecified)
		{
			uint value = instance.index;
			// The uint is written as a plain varint, so values below 128 take one byte.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		if (instance.directionSpecified)
		{
			float value = instance.direction;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(value, writer);
		}
		if (instance.fireSpecified)
		{
			game.combat.comms.ComponentState.FireStatus value = instance.fire;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			// Each enum member maps to a fixed wire number from 0 to 7; for example FS_BURST_DELAY
			// is written as 3. A value outside these members, such as a cast integer 9, goes to
			// ThrowEnumException instead of being written.
			switch (value)
			{
				case game.combat.comms.ComponentState.FireStatus.FS_NONE:
					ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				case game.combat.comms.ComponentState.FireStatus.FS_BEFORE:
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case game.combat.comms.ComponentState.FireStatus.FS_FIRE:
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				case game.combat.comms.ComponentState.FireStatus.FS_BURST_DELAY:
					ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					break;
				case game.combat.comms.ComponentState.FireStatus.FS_AFTER:
					ProtoBuf.ProtoWriter.WriteInt32(4, writer);
					break;
				case game.combat.comms.ComponentState.FireStatus.FS_CANCEL:
					ProtoBuf.ProtoWriter.WriteInt32(5, writer);
					break;
				case game.combat.comms.ComponentState.FireStatus.FS_RETURNING:
					ProtoBuf.ProtoWriter.WriteInt32(6, writer);
					break;
				case game.combat.comms.ComponentState.FireStatus.FS_LANDING:
					ProtoBuf.ProtoWriter.WriteInt32(7, writer);
					break;
				default:
					global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
					break;
			}
		}
		if (instance.componentidSpecified)
		{
			string value = instance.componentid;
			// A string is emitted only when it is both Specified and non-null; Specified with a
			// null value writes no header at all.
			if ((object)value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		if (instance.slotidSpecified)
		{
			string value = instance.slotid;
			if ((object)value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		if (instance.strikersidSpecified)
		{
			uint value = instance.strikersid;
			// strikersid is an unsigned varint under field 15.
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		if (instance.modmaxrangeSpecified)
		{
			float value = instance.modmaxrange;
			// The two range floats use field numbers 21 and 22; the reader must use the same
			// numbers for these values to land in the right members.
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(value, writer);
		}
		if (instance.modminrangeSpecified)
		{
			float value = instance.modminrange;
			ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(value, writer);
		}
		// Extension data captured by an earlier Read is written after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
	/// <summary>
	/// Decodes a ComponentState using the same field numbers and enum mapping as the Write above.
	/// </summary>
	private static game.combat.comms.ComponentState Read(game.combat.comms.ComponentState instance, ProtoBuf.ProtoReader reader)
	{
		// This local holds the decoded enum value between the mapping switch and the store into
		// the instance.
		game.combat.comms.ComponentState.FireStatus fire = default(game.combat.comms.ComponentState.FireStatus);
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentState(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						instance.index = reader.ReadUInt32();
						instance.indexSpecified = true;
						continue;
					}
				case 2:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentState(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						instance.direction = reader.ReadSingle();
						instance.directionSpecified = true;
						continue;
					}
				case 3:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentState(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						// The raw int is mapped back to a member; for example 6 becomes
						// FS_RETURNING. Any number outside 0 to 7 is passed to ThrowEnumException
						// with the FireStatus type.
						int wireValue = reader.ReadInt32();
						switch (wireValue)
						{
							case 0:
								fire = game.combat.comms.ComponentState.FireStatus.FS_NONE;
								break;
							case 1:
								fire = game.combat.comms.ComponentState.FireStatus.FS_BEFORE;
								break;
							case 2:
								fire = game.combat.comms.ComponentState.FireStatus.FS_FIRE;
								break;
							case 3:
								fire = game.combat.comms.ComponentState.FireStatus.FS_BURST_DELAY;
								break;
							case 4:
								fire = game.combat.comms.ComponentState.FireStatus.FS_AFTER;
								break;
							case 5:
								fire = game.combat.comms.ComponentState.FireStatus.FS_CANCEL;
								break;
							case 6:
								fire = game.combat.comms.ComponentState.FireStatus.FS_RETURNING;
								break;
							case 7:
								fire = game.combat.comms.ComponentState.FireStatus.FS_LANDING;
								break;
							default:
								reader.ThrowEnumException(typeof(game.combat.comms.ComponentState.FireStatus), wireValue);
								break;
						}
						// The instance is updated only after the switch completes, so fire and
						// fireSpecified are set together.
						instance.fire = fire;
						instance.fireSpecified = true;
						continue;
					}
				case 13:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentState(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						string value = reader.ReadString();
						// As with ComponentDesc, a null read leaves the old string in place but
						// still marks the field as present.
						if ((object)value != null) instance.componentid = value;
						instance.componentidSpecified = true;
						continue;
					}
				case 14:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentState(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						string value = reader.ReadString();
						if ((object)value != null) instance.slotid = value;
						instance.slotidSpecified = true;
						continue;
					}
				case 15:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentState(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						instance.strikersid = reader.ReadUInt32();
						instance.strikersidSpecified = true;
						continue;
					}
				case 21:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentState(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						instance.modmaxrange = reader.ReadSingle();
						instance.modmaxrangeSpecified = true;
						continue;
					}
				case 22:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentState(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						instance.modminrange = reader.ReadSingle();
						instance.modminrangeSpecified = true;
						continue;
					}
				default:
					{
						if (instance == null) { instance = new game.combat.comms.ComponentState(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						// Unrecognised fields, such as numbers 4 to 12 or anything above 22, are
						// kept as extension data.
						reader.AppendExtensionData(instance);
						continue;
					}
			}
		}
		if (instance == null) { instance = new game.combat.comms.ComponentState(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
		return instance;
	}
	/// <summary>
	/// Writes a bare FireStatus as field 1 with a varint. It uses the same 0 to 7 numbering as the
	/// field-3 branch inside the ComponentState writer, so both encodings agree.
	/// </summary>
	private static void Write(game.combat.comms.ComponentState.FireStatus value, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch (value)
		{
			case game.combat.comms.ComponentState.FireStatus.FS_NONE:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case game.combat.comms.ComponentState.FireStatus.FS_BEFORE:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case game.combat.comms.ComponentState.FireStatus.FS_FIRE:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case game.combat.comms.ComponentState.FireStatus.FS_BURST_DELAY:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case game.combat.comms.ComponentState.FireStatus.FS_AFTER:
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case game.combat.comms.ComponentState.FireStatus.FS_CANCEL:
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			case game.combat.comms.ComponentState.FireStatus.FS_RETURNING:
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
				break;
			case game.combat.comms.ComponentState.FireStatus.FS_LANDING:
				ProtoBuf.ProtoWriter.WriteInt32(7, writer);
				break;
			default:
				// Unmapped enum values are refused here just as in the ComponentState writer.
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
		}
	}
	/// <summary>
	/// Reads a bare FireStatus. The incoming value is overwritten whenever the wire number maps to
	/// a member, and 0 gives FS_NONE.
	/// </summary>
	private static game.combat.comms.ComponentState.FireStatus Read(game.combat.comms.ComponentState.FireStatus value, ProtoBuf.ProtoReader reader)
	{
		int wireValue = reader.ReadInt32();
		switch (wireValue)
		{
			case 0:
				value = game.combat.comms.ComponentState.FireStatus.FS_NONE;
				break;
			case 1:
				value = game.combat.comms.ComponentState.FireStatus.FS_BEFORE;
				break;
			case 2:
				value = game.combat.comms.ComponentState.FireStatus.FS_FIRE;
				break;
			case 3:
				value = game.combat.comms.ComponentState.FireStatus.FS_BURST_DELAY;
				break;
			case 4:
				value = game.combat.comms.ComponentState.FireStatus.FS_AFTER;
				break;
			case 5:
				value = game.combat.comms.ComponentState.FireStatus.FS_CANCEL;
				break;
			case 6:
				value = game.combat.comms.ComponentState.FireStatus.FS_RETURNING;
				break;
			case 7:
				value = game.combat.comms.ComponentState.FireStatus.FS_LANDING;
				break;
			default:
				// Wire numbers outside 0 to 7 are handed to ThrowEnumException with the enum type
				// and the raw number.
				reader.ThrowEnumException(typeof(game.combat.comms.ComponentState.FireStatus), wireValue);
				break;
		}
		return value;
	}
	/// <summary>
	/// Coord writes x and y unconditionally, with no Specified flags. Both use SignedVariant
	/// (zigzag), so small negatives stay short: -1 is encoded as 1 and 1 as 2, one byte each.
	/// </summary>
	private static void Write(game.combat.comms.Coord instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(game.combat.comms.Coord))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.Coord), instance.GetType());
		}
		int x = instance.x;
		// The wire type must stay SignedVariant here and in the reader's Hint calls, or the signs
		// will be decoded wrongly.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(x, writer);
		int y = instance.y;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(y, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
	private static game.combat.comms.Coord Read(game.combat.comms.Coord instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					{
						if (instance == null) { instance = new game.combat.comms.Coord(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						// The Hint marks the field as zigzag-encoded so ReadInt32 decodes it;
						// without it a stored 1 would come back as 1 instead of -1.
						reader.Hint(ProtoBuf.WireType.SignedVariant);
						instance.x = reader.ReadInt32();
						continue;
					}
				case 2:
					{
						if (instance == null) { instance = new game.combat.comms.Coord(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						reader.Hint(ProtoBuf.WireType.SignedVariant);
						instance.y = reader.ReadInt32();
						continue;
					}
				default:
					{
						if (instance == null) { instance = new game.combat.comms.Coord(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						// Extra fields beyond x and y are kept as extension data and are written
						// back by the Coord writer.
						reader.AppendExtensionData(instance);
						continue;
					}
			}
		}
		// If neither coordinate is present, the new instance keeps whatever x and y its
		// constructor sets.
		if (instance == null) { instance = new game.combat.comms.Coord(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
		return instance;
	}
	/// <summary>
	/// Encodes a FinalShipHealth: an int ID under field 1 and a float health under field 2, each
	/// only when Specified.
	/// </summary>
	private static void Write(game.combat.comms.FinalShipHealth instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(game.combat.comms.FinalShipHealth))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.FinalShipHealth), instance.GetType());
		}
		if (instance.shipIdSpecified)
		{
			int value = instance.shipId;
			// shipId uses plain Variant, not zigzag, so a negative ID is sign-extended and takes
			// ten bytes on the wire.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(value, writer);
		}
		if (instance.shipHealthSpecified)
		{
			float value = instance.shipHealth;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(value, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
	/// <summary>
	/// Decodes a FinalShipHealth; the reader's ReadInt32 undoes the plain varint encoding the
	/// writer used.
	/// </summary>
	private static game.combat.comms.FinalShipHealth Read(game.combat.comms.FinalShipHealth instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					{
						if (instance == null) { instance = new game.combat.comms.FinalShipHealth(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						instance.shipId = reader.ReadInt32();
						instance.shipIdSpecified = true;
						continue;
					}
				case 2:
					{
						if (instance == null) { instance = new game.combat.comms.FinalShipHealth(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						instance.shipHealth = reader.ReadSingle();
						instance.shipHealthSpecified = true;
						continue;
					}
				default:
					{
						if (instance == null) { instance = new game.combat.comms.FinalShipHealth(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
						// Fields other than 1 and 2 are stored as extension data and re-emitted on
						// the next write.
						reader.AppendExtensionData(instance);
						continue;
					}
			}
		}
		if (instance == null) { instance = new game.combat.comms.FinalShipHealth(); ProtoBuf.ProtoReader.NoteObject(instance, reader); }
		return instance;
	}
	/// <summary>
	/// Encodes a FleetDesc across fields 1 to 27 in ascending order. Field 4 is a repeated list of
	/// ShipDesc sub-messages; every other field depends on its own Specified flag.
	/// </summary>
	private static void Write(game.combat.comms.FleetDesc instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(game.combat.comms.FleetDesc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.FleetDesc), instance.GetType());
		}
		if (instance.ownerIDSpecified)
		{
			uint value = instance.ownerID;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		if (instance.externIdSpecified)
		{
			uint value = instance.externId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		if (instance.externBIdSpecified)
		{
			uint value = instance.externBId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		// A null ships list writes nothing, and so does an empty one. Each ship gets its own
		// field-4 header, so the list is written as repeated entries, not a single packed block.
		if (instance.ships != null)
		{
			List<game.combat.comms.ShipDesc> list = instance.ships;
			foreach (game.combat.comms.ShipDesc item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested ShipDesc so the writer can emit
				// its length prefix; these three calls must stay in this order.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				// Overload resolution picks the ShipDesc Write, which serializes the ship's own
				// fields inside the bracket.
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		if (instance.healthSpecified)
		{
			float value = instance.health;
			// Fleet health is a four-byte float under field 5.
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(value, writer);
		}
		if (instance.baseIndSpecified)
		{
			uint value = instance.baseInd;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		if (instance.isAISpecified)
		{
			// Booleans are written as a one-byte varint, 0 or 1, under field 7.
			bool value = instance.isAI;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
		}
		if (instance.posxSpecified)
		{
			// posx and posy are unsigned varints in fields 8 and 9; unlike Coord, no zigzag
			// encoding is applied.
			uint value = instance.posx;
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		if (instance.posySpecified)
		{
			uint value = instance.posy;
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		if (instance.mapIdSpecified)
		{
			uint value = instance.mapId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		if (instance.attackerIdSpecified)
		{
			// attackerId is a signed int written as a plain varint, so negative values take ten
			// bytes.
			int value = instance.attackerId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(value, writer);
		}
		if (instance.aiTemplateSpecified)
		{
			string value = instance.aiTemplate;
			// Like the other string fields, aiTemplate is written only when it is Specified and
			// non-null.
			if ((object)value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		if (instance.playerDamageSpecified)
		{
			float value = instance.playerDamage;
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(value, writer);
		}
		if (instance.aiDamageSpecified)
		{
			float value = instance.aiDamage;
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(value, writer);
		}
		if (instance.avatarIdSpecified)
		{
			uint value = instance.avatarId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		if (instance.thiefSpecified)
		{
			uint value = instance.thief;
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		if (instance.battleMaxTimeSpecified)
		{
			float value = instance.battleMaxTime;
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(value, writer);
		}
		if (instance.targetIdSpecified)
		{
			string value = instance.targetId;
			if ((object)value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		if (instance.eventIdSpecified)
		{
			string value = instance.eventId;
			if ((object)value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		if (instance.schedulerIdSpecified)
		{
			string value = instance.schedulerId;
			if ((object)value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		if (instance.eventCategorySpecified)
		{
			uint value = instance.eventCategory;
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		if (instance.schedulerLabelSpecified)
		{
			string value = instance.schedulerLabel;
			if ((object)value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		// buffs is carried as a single string field, not a repeated one.
		if (instance.buffsSpecified)
		{
			string value = instance.buffs;
			if ((object)value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		if (instance.restoreHealthSpecified)
		{
			bool value = instance.restoreHealth;
			ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
		}
		if (instance.aiShipsOverriddenSpecified)
		{
			bool value = instance.aiShipsOverridden;
			ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
		}
		if (instance.encounterKeySpecified)
		{
			string value = instance.encounterKey;
			if ((object)value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		if (instance.encounterHealthInfoSpecified)
		{
			string value = instance.encounterHealthInfo;
			if ((object)value != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		// Extension data from a previous read is appended after field 27, so unknown fields a peer
		// sent are kept.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
}
