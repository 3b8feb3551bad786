/*
 * Converts combat-communication messages (fleet descriptions, fleet state, map markers, module
 * descriptions and module state) to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, as part of a TypeModel subclass. Each Read walks the incoming field
 * headers, creates the target object on the first field it sees, stores each value and sets the
 * matching Specified flag, and keeps unrecognised fields as extension data. Each Write rejects
 * subclasses, emits only the fields whose Specified flag is set (nested messages and lists only
 * when non-null), and then appends the stored extension data. Nested messages such as ships, ship
 * states and combat entities are framed by StartSubItem/EndSubItem token pairs and handed to other
 * Read/Write overloads of this class, so every start must be matched by its end on the same reader
 * or writer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ProtoBuf;
using ProtoBuf.Meta;
using game.combat.comms;
using game;

public sealed partial class CalvoLio : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills obj if the caller passes one, otherwise builds a FleetDesc on demand, and returns it.
    /// Field numbers 1 to 27 map to fixed members. Anything else goes to extension data, so a
    /// message from a newer schema still reads without error.
    /// </summary>
    static private game.combat.comms.FleetDesc Read(game.combat.comms.FleetDesc obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message, which is the end of the
        // enclosing sub-item when this is called for a nested value, so the loop reads exactly
        // this message's fields.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                // Lazy creation is repeated in every branch so the object exists before the first
                // assignment whichever field comes first. An empty message reaches the fallback
                // after the loop instead.
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    // The new instance is registered with the reader before any of its fields are
                    // read, so the reader's object tracking knows it while nested values are still
                    // being decoded.
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.ownerID = source.ReadUInt32();
                // The Specified flag records that the field was present on the wire. The Write
                // overloads in this class emit a field only when its flag is set, so a value of 0
                // that was actually sent still goes back out.
                obj.ownerIDSpecified = true;
                continue;
            }
            if (fieldNumber == 2) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.externId = source.ReadUInt32();
                obj.externIdSpecified = true;
                continue;
            }
            if (fieldNumber == 3) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.externBId = source.ReadUInt32();
                obj.externBIdSpecified = true;
                continue;
            }
            if (fieldNumber == 4) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // The list is taken from obj, and a new one is made if obj.ships is null.
                List<game.combat.comms.ShipDesc> ships = obj.ships;
                if (ships == null) {
                    ships = new List<game.combat.comms.ShipDesc>();
                }
                // The current field number is saved so TryReadFieldHeader consumes the next header
                // only if it is field 4 again. For example, three field-4 ship entries in a row
                // are all read in this one pass, while a following field-5 header is left for the
                // outer loop.
                int repeatedField = source.FieldNumber;
                do {
                    // Each ship is length-prefixed. StartSubItem bounds the nested Read to that
                    // length, and the returned token must go back to EndSubItem, which checks that
                    // the nested reader stopped exactly at the boundary.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // A null target makes the ShipDesc overload build a fresh instance for each
                    // element rather than merge into an existing one.
                    game.combat.comms.ShipDesc newItem = CalvoLio.Read((game.combat.comms.ShipDesc) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    ships.Add(newItem);
                } while (source.TryReadFieldHeader(repeatedField));
                continue;
            }
            if (fieldNumber == 5) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // The health value is a 32-bit float read with ReadSingle, so it takes the fixed
                // four-byte encoding rather than a varint.
                obj.health = source.ReadSingle();
                obj.healthSpecified = true;
                continue;
            }
            if (fieldNumber == 6) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.baseInd = source.ReadUInt32();
                obj.baseIndSpecified = true;
                continue;
            }
            if (fieldNumber == 7) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.isAI = source.ReadBoolean();
                obj.isAISpecified = true;
                continue;
            }
            if (fieldNumber == 8) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.posx = source.ReadUInt32();
                obj.posxSpecified = true;
                continue;
            }
            if (fieldNumber == 9) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.posy = source.ReadUInt32();
                obj.posySpecified = true;
                continue;
            }
            if (fieldNumber == 10) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.mapId = source.ReadUInt32();
                obj.mapIdSpecified = true;
                continue;
            }
            if (fieldNumber == 11) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // Unlike the other id-like fields here, which use ReadUInt32, attackerId is read
                // as a signed Int32, so negative values decode as negative.
                obj.attackerId = source.ReadInt32();
                obj.attackerIdSpecified = true;
                continue;
            }
            if (fieldNumber == 12) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string aiTemplate;
                aiTemplate = source.ReadString();
                // A null string never replaces the member's current value, but the Specified flag
                // below is set either way. The same pattern holds for every string field in this
                // method.
                if (aiTemplate != null) {
                    obj.aiTemplate = aiTemplate;
                }
                obj.aiTemplateSpecified = true;
                continue;
            }
            if (fieldNumber == 13) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // The two damage fields, 13 and 14, and battleMaxTime, 17, are floats read the
                // same way as health.
                obj.playerDamage = source.ReadSingle();
                obj.playerDamageSpecified = true;
                continue;
            }
            if (fieldNumber == 14) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.aiDamage = source.ReadSingle();
                obj.aiDamageSpecified = true;
                continue;
            }
            if (fieldNumber == 15) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.avatarId = source.ReadUInt32();
                obj.avatarIdSpecified = true;
                continue;
            }
            if (fieldNumber == 16) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.thief = source.ReadUInt32();
                obj.thiefSpecified = true;
                continue;
            }
            if (fieldNumber == 17) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.battleMaxTime = source.ReadSingle();
                obj.battleMaxTimeSpecified = true;
                continue;
            }
            if (fieldNumber == 18) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string targetId;
                targetId = source.ReadString();
                if (targetId != null) {
                    obj.targetId = targetId;
                }
                obj.targetIdSpecified = true;
                continue;
            }
            if (fieldNumber == 19) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string eventId;
                eventId = source.ReadString();
                if (eventId != null) {
                    obj.eventId = eventId;
                }
                obj.eventIdSpecified = true;
                continue;
            }
            if (fieldNumber == 20) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string schedulerId;
                schedulerId = source.ReadString();
                if (schedulerId != null) {
                    obj.schedulerId = schedulerId;
                }
                obj.schedulerIdSpecified = true;
                continue;
            }
            if (fieldNumber == 21) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.eventCategory = source.ReadUInt32();
                obj.eventCategorySpecified = true;
                continue;
            }
            if (fieldNumber == 22) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string schedulerLabel;
                schedulerLabel = source.ReadString();
                if (schedulerLabel != null) {
                    obj.schedulerLabel = schedulerLabel;
                }
                obj.schedulerLabelSpecified = true;
                continue;
            }
            if (fieldNumber == 23) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string buffs;
                buffs = source.ReadString();
                if (buffs != null) {
                    obj.buffs = buffs;
                }
                obj.buffsSpecified = true;
                continue;
            }
            if (fieldNumber == 24) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // The boolean fields 24 and 25 are read as varints, where zero is false and any
                // other value is true.
                obj.restoreHealth = source.ReadBoolean();
                obj.restoreHealthSpecified = true;
                continue;
            }
            if (fieldNumber == 25) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.aiShipsOverridden = source.ReadBoolean();
                obj.aiShipsOverriddenSpecified = true;
                continue;
            }
            if (fieldNumber == 26) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string encounterKey;
                encounterKey = source.ReadString();
                if (encounterKey != null) {
                    obj.encounterKey = encounterKey;
                }
                obj.encounterKeySpecified = true;
                continue;
            }
            if (fieldNumber == 27) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string encounterHealthInfo;
                encounterHealthInfo = source.ReadString();
                if (encounterHealthInfo != null) {
                    obj.encounterHealthInfo = encounterHealthInfo;
                }
                obj.encounterHealthInfoSpecified = true;
                continue;
            }
            // Any field number this method does not handle, for example 28, falls through to here.
            // The raw field is kept with AppendExtensionData so a later Write can emit it
            // unchanged.
            if (obj == null) {
                game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                obj = newObj;
            }
            source.AppendExtensionData(obj);
        }
        // A message with no fields at all still returns a new, registered FleetDesc rather than
        // null, so callers and the list loops above never receive null from this method.
        if (obj == null) {
            game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes the list of ship states as repeated field 1 and then any extension data. The
    /// exact-type check throws for a subclass, because only the FleetState members would be
    /// serialised and the subtype's own data would be lost silently.
    /// </summary>
    static private void Write(game.combat.comms.FleetState obj, ProtoBuf.ProtoWriter dest) {
        System.Type expected;
        expected = typeof(game.combat.comms.FleetState);
        if (obj.GetType() != expected) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.FleetState), obj.GetType());
        }
        List<game.combat.comms.ShipState> shipstates = obj.shipstates;
        // A null list writes nothing, and an empty list writes nothing too. A reader therefore
        // sees the same result in both cases.
        if (shipstates != null) {
            // The enumerator is disposed in finally so it is released even if a nested Write
            // throws partway through the list.
            List<game.combat.comms.ShipState>.Enumerator enumerator = shipstates.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    game.combat.comms.ShipState newItem = enumerator.Current;
                    // Each element gets its own field-1 header with the length-delimited String
                    // wire type, which is the layout the do/while loop in the matching Read
                    // expects.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves room for the nested message's length, and EndSubItem
                    // fills it in once the ShipState body is written. The two must stay paired
                    // around the nested Write.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(newItem, dest);
                    CalvoLio.Write(newItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                enumerator.Dispose();
            }
        }
        // Extension data is appended after the known fields, so unknown fields captured by a
        // previous Read come back out after field 1.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the Write above. Field 1 is read as a run of ShipState sub-messages, and any other
    /// field number is kept as extension data. With no fields, a new empty FleetState is returned.
    /// </summary>
    static private game.combat.comms.FleetState Read(game.combat.comms.FleetState obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (obj == null) {
                    game.combat.comms.FleetState newObj = new game.combat.comms.FleetState();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                List<game.combat.comms.ShipState> shipstates = obj.shipstates;
                if (shipstates == null) {
                    shipstates = new List<game.combat.comms.ShipState>();
                }
                // The same repeated-field pattern as for ships in FleetDesc. Consecutive field-1
                // entries are read together, and a different header ends the inner loop.
                int repeatedField = source.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    game.combat.comms.ShipState newItem = CalvoLio.Read((game.combat.comms.ShipState) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    shipstates.Add(newItem);
                } while (source.TryReadFieldHeader(repeatedField));
                continue;
            }
            if (obj == null) {
                game.combat.comms.FleetState newObj = new game.combat.comms.FleetState();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                obj = newObj;
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null) {
            game.combat.comms.FleetState newObj = new game.combat.comms.FleetState();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes up to four optional fields. targetId and duration are unsigned varints, while x and y
    /// are floats written as Fixed32, four bytes each whatever their value.
    /// </summary>
    static private void Write(game.combat.comms.MapMarker obj, ProtoBuf.ProtoWriter dest) {
        System.Type expected;
        expected = typeof(game.combat.comms.MapMarker);
        if (obj.GetType() != expected) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.MapMarker), obj.GetType());
        }
        if (obj.targetIdSpecified) {
            uint targetId = obj.targetId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(targetId, dest);
        }
        if (obj.xSpecified) {
            float x = obj.x;
            // The header's Fixed32 wire type must match WriteSingle. A mismatch would make
            // WriteSingle fail, or would leave bytes a reader could not parse.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(x, dest);
        }
        if (obj.ySpecified) {
            float y = obj.y;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(y, dest);
        }
        if (obj.durationSpecified) {
            uint duration = obj.duration;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(duration, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Field numbers and types here must match the Write above: 1 and 4 are unsigned varints, and 2
    /// and 3 are floats. Any other field is kept as extension data.
    /// </summary>
    static private game.combat.comms.MapMarker Read(game.combat.comms.MapMarker obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (obj == null) {
                    game.combat.comms.MapMarker newObj = new game.combat.comms.MapMarker();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.targetId = source.ReadUInt32();
                obj.targetIdSpecified = true;
                continue;
            }
            if (fieldNumber == 2) {
                if (obj == null) {
                    game.combat.comms.MapMarker newObj = new game.combat.comms.MapMarker();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.x = source.ReadSingle();
                obj.xSpecified = true;
                continue;
            }
            if (fieldNumber == 3) {
                if (obj == null) {
                    game.combat.comms.MapMarker newObj = new game.combat.comms.MapMarker();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.y = source.ReadSingle();
                obj.ySpecified = true;
                continue;
            }
            if (fieldNumber == 4) {
                if (obj == null) {
                    game.combat.comms.MapMarker newObj = new game.combat.comms.MapMarker();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.duration = source.ReadUInt32();
                obj.durationSpecified = true;
                continue;
            }
            if (obj == null) {
                game.combat.comms.MapMarker newObj = new game.combat.comms.MapMarker();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                obj = newObj;
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null) {
            game.combat.comms.MapMarker newObj = new game.combat.comms.MapMarker();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes the nested combat entity as field 1, followed by ten optional scalar fields. The
    /// entity has no Specified flag, and it is written exactly when it is non-null.
    /// </summary>
    static private void Write(game.combat.comms.ModuleDesc obj, ProtoBuf.ProtoWriter dest) {
        System.Type expected;
        expected = typeof(game.combat.comms.ModuleDesc);
        if (obj.GetType() != expected) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.ModuleDesc), obj.GetType());
        }
        game.combat.comms.CombatEntityDesc entity = obj.entity;
        if (entity != null) {
            // The entity is a length-delimited sub-message, so it uses the String wire type with a
            // StartSubItem/EndSubItem pair around the CombatEntityDesc overload.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entity, dest);
            CalvoLio.Write(entity, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.xSpecified) {
            int x = obj.x;
            // x and y use SignedVariant, which is zigzag encoding. For example, -1 is written as 1
            // and 1 is written as 2, so small negative grid offsets still take a single byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(x, dest);
        }
        if (obj.ySpecified) {
            int y = obj.y;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(y, dest);
        }
        if (obj.baseIndSpecified) {
            uint baseInd = obj.baseInd;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(baseInd, dest);
        }
        if (obj.resourceSpecified) {
            float resource = obj.resource;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(resource, dest);
        }
        if (obj.rotationSpecified) {
            bool rotation = obj.rotation;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(rotation, dest);
        }
        if (obj.noPowerSpecified) {
            bool noPower = obj.noPower;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(noPower, dest);
        }
        if (obj.unknownModuleSpecified) {
            bool unknownModule = obj.unknownModule;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(unknownModule, dest);
        }
        if (obj.minHealthSpecified) {
            float minHealth = obj.minHealth;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(minHealth, dest);
        }
        if (obj.tagSpecified) {
            string tag = obj.tag;
            // The tag is written only when its flag is set and it is also non-null. A flagged null
            // tag produces no field at all, so after a round trip the reader sees tagSpecified as
            // false.
            if (tag != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tag, dest);
            }
        }
        if (obj.damageScalerSpecified) {
            float damageScaler = obj.damageScaler;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(damageScaler, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads fields 1 to 11 into a ModuleDesc and keeps unknown fields as extension data. The field
    /// numbers and wire types must stay in step with the Write above.
    /// </summary>
    static private game.combat.comms.ModuleDesc Read(game.combat.comms.ModuleDesc obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // The current entity is passed into the nested Read, so a message that repeats
                // field 1 merges into the same CombatEntityDesc instead of replacing it. On a
                // freshly created ModuleDesc it is null, and the nested Read creates one.
                game.combat.comms.CombatEntityDesc entity = obj.entity;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                entity = CalvoLio.Read(entity, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                // The result is stored only when non-null, which leaves any existing entity in
                // place if the nested Read returns nothing.
                if (entity != null) {
                    obj.entity = entity;
                }
                continue;
            }
            if (fieldNumber == 2) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // The hint makes ReadInt32 undo the zigzag encoding the writer used. Without it, a
                // wire value of 1 would decode as 1 instead of -1.
                source.Hint(ProtoBuf.WireType.SignedVariant);
                obj.x = source.ReadInt32();
                obj.xSpecified = true;
                continue;
            }
            if (fieldNumber == 3) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // The same zigzag hint is applied for y, matching the SignedVariant header written
                // for field 3.
                source.Hint(ProtoBuf.WireType.SignedVariant);
                obj.y = source.ReadInt32();
                obj.ySpecified = true;
                continue;
            }
            if (fieldNumber == 4) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.baseInd = source.ReadUInt32();
                obj.baseIndSpecified = true;
                continue;
            }
            if (fieldNumber == 5) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.resource = source.ReadSingle();
                obj.resourceSpecified = true;
                continue;
            }
            if (fieldNumber == 6) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.rotation = source.ReadBoolean();
                obj.rotationSpecified = true;
                continue;
            }
            if (fieldNumber == 7) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.noPower = source.ReadBoolean();
                obj.noPowerSpecified = true;
                continue;
            }
            if (fieldNumber == 8) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.unknownModule = source.ReadBoolean();
                obj.unknownModuleSpecified = true;
                continue;
            }
            if (fieldNumber == 9) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.minHealth = source.ReadSingle();
                obj.minHealthSpecified = true;
                continue;
            }
            if (fieldNumber == 10) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string tag;
                tag = source.ReadString();
                if (tag != null) {
                    obj.tag = tag;
                }
                obj.tagSpecified = true;
                continue;
            }
            if (fieldNumber == 11) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                obj.damageScaler = source.ReadSingle();
                obj.damageScalerSpecified = true;
                continue;
            }
            if (obj == null) {
                game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                obj = newObj;
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null) {
            game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes the nested entity state and the module's optional fields 2 to 8. As with the other
    /// Writes, it throws for any subclass of ModuleState.
    /// </summary>
    static private void Write(game.combat.comms.ModuleState obj, ProtoBuf.ProtoWriter dest) {
        System.Type expected;
        expected = typeof(game.combat.comms.ModuleState);
        if (obj.GetType() != expected) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.ModuleState), obj.GetType());
        }
        game.combat.comms.CombatEntityState entity = obj.entity;
        if (entity != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entity, dest);
            CalvoLio.Write(entity, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (obj.gridXSpecified) {
            int gridX = obj.gridX;
            // gridX and gridY use the plain Variant wire type, not the zigzag SignedVariant used
            // for ModuleDesc's x and y. A negative grid value is therefore written as a full
            // ten-byte varint, and readers must not apply zigzag decoding here.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(gridX, dest);
        }
        if (obj.gridYSpecified) {
            int gridY = obj.gridY;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(gridY, dest);
        }
        if (obj.rotationSpecified) {
            bool rotation = obj.rotation;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(rotation, dest);
        }
        if (obj.noPowerSpecified) {
            bool noPower = obj.noPower;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(noPower, dest);
        }
        if (obj.unknownModuleSpecified) {
            bool unknownModule = obj.unknownModule;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(unknownModule, dest);
        }
        // As for ModuleDesc, a flagged but null tag writes no field.
        if (obj.tagSpecified) {
            string tag = obj.tag;
            if (tag != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tag, dest);
            }
        }
        if (obj.minefieldStatusSpecified) {
            game.combat.comms.ModuleState.MinefieldStatus minefieldStatus = obj.minefieldStatus;
            // The header is written before the switch, so an unrecognised enum value throws after
            // the header has already gone into the output.
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            // Each enum member maps to a fixed wire number: noMines is 0, minesPartial is 1,
            // minesGood is 2 and noField is 3. These numbers are what a reader sees, whatever the
            // members' underlying values are.
            switch (minefieldStatus) {
                case game.combat.comms.ModuleState.MinefieldStatus.noMines:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                }
                case game.combat.comms.ModuleState.MinefieldStatus.minesPartial:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                }
                case game.combat.comms.ModuleState.MinefieldStatus.minesGood:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                }
                case game.combat.comms.ModuleState.MinefieldStatus.noField:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                }
                // Any other value, for example an integer cast to MinefieldStatus, is rejected
                // with ThrowEnumException rather than written as a raw number.
                default:
                {
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, minefieldStatus);
                    break;
                }
            }
        }
        // Extension data comes last, after all known fields including the minefield status.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
