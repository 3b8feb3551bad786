using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ProtoBuf;
using ProtoBuf.Meta;
using game.combat.comms;
using game;

public sealed partial class CalvoLio : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads one FleetDesc, merging into obj when it is non-null. Fields may arrive in any order. A
    /// scalar field seen twice keeps the later value.
    /// </summary>
    static private game.combat.comms.FleetDesc Read(game.combat.comms.FleetDesc obj, ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                // obj is created lazily on the first field, so a caller-supplied instance is
                // merged into rather than replaced. NoteObject registers the new instance with the
                // reader before any field is filled in.
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.ownerID = val;
                // The Specified flag records presence apart from the value. Without it, 0, false
                // and 0.0 could not be told apart from an absent field.
                obj.ownerIDSpecified = true;
                continue;
            }
            if (num == 2) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.externId = val;
                obj.externIdSpecified = true;
                continue;
            }
            if (num == 3) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.externBId = val;
                obj.externBIdSpecified = true;
                continue;
            }
            if (num == 4) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                List<game.combat.comms.ShipDesc> ships = obj.ships;
                if (ships == null) {
                    ships = new List<game.combat.comms.ShipDesc>();
                }
                // Consecutive field-4 entries are read in one pass. TryReadFieldHeader consumes
                // the next header only if it carries this same field number. Otherwise it leaves
                // the header for the outer loop.
                int num1 = source.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Each element is read from null, so every entry gets its own ShipDesc
                    // instance.
                    game.combat.comms.ShipDesc newItem = CalvoLio.Read((game.combat.comms.ShipDesc) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token0, source);
                    ships.Add(newItem);
                } while (source.TryReadFieldHeader(num1));
                continue;
            }
            if (num == 5) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                float val;
                val = source.ReadSingle();
                obj.health = val;
                obj.healthSpecified = true;
                continue;
            }
            if (num == 6) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.baseInd = val;
                obj.baseIndSpecified = true;
                continue;
            }
            if (num == 7) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                bool val;
                // Any nonzero varint reads as true.
                val = source.ReadBoolean();
                obj.isAI = val;
                obj.isAISpecified = true;
                continue;
            }
            if (num == 8) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.posx = val;
                obj.posxSpecified = true;
                continue;
            }
            if (num == 9) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.posy = val;
                obj.posySpecified = true;
                continue;
            }
            if (num == 10) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.mapId = val;
                obj.mapIdSpecified = true;
                continue;
            }
            if (num == 11) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                int val;
                val = source.ReadInt32();
                obj.attackerId = val;
                obj.attackerIdSpecified = true;
                continue;
            }
            if (num == 12) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string val;
                val = source.ReadString();
                // A null string leaves the previous value untouched, yet the Specified flag is
                // still set. The flag records that the field was on the wire, not that the value
                // is non-null.
                if (val != null) {
                    obj.aiTemplate = val;
                }
                obj.aiTemplateSpecified = true;
                continue;
            }
            if (num == 13) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                float val;
                val = source.ReadSingle();
                obj.playerDamage = val;
                obj.playerDamageSpecified = true;
                continue;
            }
            if (num == 14) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                float val;
                val = source.ReadSingle();
                obj.aiDamage = val;
                obj.aiDamageSpecified = true;
                continue;
            }
            if (num == 15) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.avatarId = val;
                obj.avatarIdSpecified = true;
                continue;
            }
            if (num == 16) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.thief = val;
                obj.thiefSpecified = true;
                continue;
            }
            if (num == 17) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                float val;
                val = source.ReadSingle();
                obj.battleMaxTime = val;
                obj.battleMaxTimeSpecified = true;
                continue;
            }
            if (num == 18) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string val;
                val = source.ReadString();
                if (val != null) {
                    obj.targetId = val;
                }
                obj.targetIdSpecified = true;
                continue;
            }
            if (num == 19) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string val;
                val = source.ReadString();
                if (val != null) {
                    obj.eventId = val;
                }
                obj.eventIdSpecified = true;
                continue;
            }
            if (num == 20) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string val;
                val = source.ReadString();
                if (val != null) {
                    obj.schedulerId = val;
                }
                obj.schedulerIdSpecified = true;
                continue;
            }
            if (num == 21) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.eventCategory = val;
                obj.eventCategorySpecified = true;
                continue;
            }
            if (num == 22) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string val;
                val = source.ReadString();
                if (val != null) {
                    obj.schedulerLabel = val;
                }
                obj.schedulerLabelSpecified = true;
                continue;
            }
            if (num == 23) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string val;
                val = source.ReadString();
                if (val != null) {
                    obj.buffs = val;
                }
                obj.buffsSpecified = true;
                continue;
            }
            if (num == 24) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                bool val;
                val = source.ReadBoolean();
                obj.restoreHealth = val;
                obj.restoreHealthSpecified = true;
                continue;
            }
            if (num == 25) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                bool val;
                val = source.ReadBoolean();
                obj.aiShipsOverridden = val;
                obj.aiShipsOverriddenSpecified = true;
                continue;
            }
            if (num == 26) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string val;
                val = source.ReadString();
                if (val != null) {
                    obj.encounterKey = val;
                }
                obj.encounterKeySpecified = true;
                continue;
            }
            if (num == 27) {
                if (obj == null) {
                    game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string val;
                val = source.ReadString();
                if (val != null) {
                    obj.encounterHealthInfo = val;
                }
                obj.encounterHealthInfoSpecified = true;
                continue;
            }
            // An unrecognised field number is kept as raw extension data on the object. Writing
            // the object again copies those bytes back out, so unknown fields survive a round
            // trip.
            if (obj == null) {
                game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                obj = newObj;
            }
            source.AppendExtensionData(obj);
        }
        // An empty message yields no field headers. This step still returns a fresh, registered
        // FleetDesc, so the method never returns null.
        if (obj == null) {
            game.combat.comms.FleetDesc newObj = new game.combat.comms.FleetDesc();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes each ship state as its own field-1 record, then any extension data. A null list
    /// writes nothing for field 1.
    /// </summary>
    static private void Write(game.combat.comms.FleetState obj, ProtoBuf.ProtoWriter dest) {
        System.Type expected;
        expected = typeof(game.combat.comms.FleetState);
        // Only an exact FleetState is accepted. A subclass instance throws instead of being
        // written as its base type.
        if (((((object) (obj)).GetType()) != expected)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.FleetState), ((object) (obj)).GetType());
        }
        List<game.combat.comms.ShipState> shipstates = obj.shipstates;
        if (shipstates != null) {
            // The List enumerator is a struct and is disposed in finally, as foreach would do.
            // Changing the list while this loop runs makes MoveNext throw.
            List<game.combat.comms.ShipState>.Enumerator enumerator1 = shipstates.GetEnumerator();
            try {
                while (enumerator1.MoveNext()) {
                    game.combat.comms.ShipState newItem = enumerator1.Current;
                    // Entries are not packed. Each is a separate length-delimited field 1, which
                    // is the shape the Read loop on TryReadFieldHeader consumes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves room for the length prefix and EndSubItem fills it in.
                    // Every StartSubItem must be paired with its EndSubItem on the same token, or
                    // the length is wrong.
                    ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(newItem, dest);
                    CalvoLio.Write(newItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
                }
            }
            finally {
                enumerator1.Dispose();
            }
        }
        // Extension data goes after the known fields, so unknown fields read earlier are written
        // back out.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a FleetState whose only known field is the repeated ship state list. Every other field
    /// number goes to extension data.
    /// </summary>
    static private game.combat.comms.FleetState Read(game.combat.comms.FleetState obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    game.combat.comms.FleetState newObj = new game.combat.comms.FleetState();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                List<game.combat.comms.ShipState> shipstates = obj.shipstates;
                if (shipstates == null) {
                    shipstates = new List<game.combat.comms.ShipState>();
                }
                // Consecutive field-1 entries are read in one pass. TryReadFieldHeader consumes
                // the next header only when it matches this field number.
                int num1 = source.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Each element is read from null, so every entry gets its own ShipState
                    // instance.
                    game.combat.comms.ShipState newItem = CalvoLio.Read((game.combat.comms.ShipState) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token0, source);
                    shipstates.Add(newItem);
                } while (source.TryReadFieldHeader(num1));
                continue;
            }
            if (obj == null) {
                game.combat.comms.FleetState newObj = new game.combat.comms.FleetState();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                obj = newObj;
            }
            source.AppendExtensionData(obj);
        }
        // An empty message still produces a FleetState, so callers never get null back.
        if (obj == null) {
            game.combat.comms.FleetState newObj = new game.combat.comms.FleetState();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes MapMarker fields 1 to 4 in ascending order, each only when its Specified flag is set.
    /// </summary>
    static private void Write(game.combat.comms.MapMarker obj, ProtoBuf.ProtoWriter dest) {
        System.Type expected;
        expected = typeof(game.combat.comms.MapMarker);
        if (((((object) (obj)).GetType()) != expected)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.MapMarker), ((object) (obj)).GetType());
        }
        if (obj.targetIdSpecified) {
            uint val = obj.targetId;
            // A uint goes out as a Variant: 0 to 127 take one byte, and 4294967295 takes five.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        if (obj.xSpecified) {
            float val = obj.x;
            // Fixed32 writes the float as exactly four bytes whatever its value. The reader's
            // ReadSingle expects this wire type.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        if (obj.ySpecified) {
            float val = obj.y;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        if (obj.durationSpecified) {
            uint val = obj.duration;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a MapMarker. Field types must match Write: varint for 1 and 4, fixed 32-bit floats for
    /// 2 and 3.
    /// </summary>
    static private game.combat.comms.MapMarker Read(game.combat.comms.MapMarker obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    game.combat.comms.MapMarker newObj = new game.combat.comms.MapMarker();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.targetId = val;
                obj.targetIdSpecified = true;
                continue;
            }
            if (num == 2) {
                if (obj == null) {
                    game.combat.comms.MapMarker newObj = new game.combat.comms.MapMarker();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                float val;
                val = source.ReadSingle();
                obj.x = val;
                obj.xSpecified = true;
                continue;
            }
            if (num == 3) {
                if (obj == null) {
                    game.combat.comms.MapMarker newObj = new game.combat.comms.MapMarker();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                float val;
                val = source.ReadSingle();
                obj.y = val;
                obj.ySpecified = true;
                continue;
            }
            if (num == 4) {
                if (obj == null) {
                    game.combat.comms.MapMarker newObj = new game.combat.comms.MapMarker();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.duration = val;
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
        // An empty message still produces a MapMarker with every Specified flag false.
        if (obj == null) {
            game.combat.comms.MapMarker newObj = new game.combat.comms.MapMarker();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes a ModuleDesc: a nested entity in field 1, zigzag integers in 2 and 3, and scalars up
    /// to field 11.
    /// </summary>
    static private void Write(game.combat.comms.ModuleDesc obj, ProtoBuf.ProtoWriter dest) {
        System.Type expected;
        expected = typeof(game.combat.comms.ModuleDesc);
        if (((((object) (obj)).GetType()) != expected)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.ModuleDesc), ((object) (obj)).GetType());
        }
        game.combat.comms.CombatEntityDesc entity = obj.entity;
        // A null entity is left out entirely. There is no Specified flag for this field.
        if (entity != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(entity, dest);
            CalvoLio.Write(entity, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
        }
        if (obj.xSpecified) {
            int val = obj.x;
            // SignedVariant zigzag-encodes the value so small negatives stay short: 0→0, -1→1,
            // 1→2, -2→3. Read hints the same wire type for fields 2 and 3, so the two sides must
            // change together.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if (obj.ySpecified) {
            int val = obj.y;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if (obj.baseIndSpecified) {
            uint val = obj.baseInd;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        if (obj.resourceSpecified) {
            float val = obj.resource;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        if (obj.rotationSpecified) {
            bool val = obj.rotation;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        if (obj.noPowerSpecified) {
            bool val = obj.noPower;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        if (obj.unknownModuleSpecified) {
            bool val = obj.unknownModule;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        if (obj.minHealthSpecified) {
            float val = obj.minHealth;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        if (obj.tagSpecified) {
            string val = obj.tag;
            // With tagSpecified set but tag null, nothing is written. The Specified flag alone
            // does not guarantee the field reaches the wire.
            if (val != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        if (obj.damageScalerSpecified) {
            float val = obj.damageScaler;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a ModuleDesc. Wire types must match Write, including zigzag for fields 2 and 3.
    /// </summary>
    static private game.combat.comms.ModuleDesc Read(game.combat.comms.ModuleDesc obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // Passing the current entity lets a repeated field 1 merge into the same
                // CombatEntityDesc instead of replacing it. A null result leaves the existing
                // entity in place.
                game.combat.comms.CombatEntityDesc entity = obj.entity;
                // The sub-item token bounds the nested read to the length prefix, so the inner
                // loop stops at the end of the entity. EndSubItem must run with the same token
                // before the outer loop reads its next header.
                ProtoBuf.SubItemToken token__combatEntity0 = ProtoBuf.ProtoReader.StartSubItem(source);
                game.combat.comms.CombatEntityDesc __vals0 = CalvoLio.Read(entity, source);
                ProtoBuf.ProtoReader.EndSubItem(token__combatEntity0, source);
                game.combat.comms.CombatEntityDesc vals0 = __vals0;
                if (vals0 != null) {
                    obj.entity = vals0;
                }
                continue;
            }
            if (num == 2) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // The writer emits fields 2 and 3 as SignedVariant (zigzag), so the reader must be
                // given this hint before ReadInt32. Without it, a zigzag value is taken as a plain
                // varint: wire value 1 would read as 1 instead of -1, and 2 as 2 instead of 1.
                source.Hint(ProtoBuf.WireType.SignedVariant);
                int val;
                val = source.ReadInt32();
                obj.x = val;
                obj.xSpecified = true;
                continue;
            }
            if (num == 3) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // Same zigzag hint as field 2. The hint applies to the next read only, so it must
                // come before every occurrence of the field.
                source.Hint(ProtoBuf.WireType.SignedVariant);
                int val;
                val = source.ReadInt32();
                obj.y = val;
                obj.ySpecified = true;
                continue;
            }
            if (num == 4) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                uint val;
                val = source.ReadUInt32();
                obj.baseInd = val;
                obj.baseIndSpecified = true;
                continue;
            }
            if (num == 5) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                float val;
                val = source.ReadSingle();
                obj.resource = val;
                obj.resourceSpecified = true;
                continue;
            }
            if (num == 6) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                bool val;
                val = source.ReadBoolean();
                obj.rotation = val;
                obj.rotationSpecified = true;
                continue;
            }
            if (num == 7) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                bool val;
                val = source.ReadBoolean();
                obj.noPower = val;
                obj.noPowerSpecified = true;
                continue;
            }
            if (num == 8) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                bool val;
                val = source.ReadBoolean();
                obj.unknownModule = val;
                obj.unknownModuleSpecified = true;
                continue;
            }
            if (num == 9) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                float val;
                val = source.ReadSingle();
                obj.minHealth = val;
                obj.minHealthSpecified = true;
                continue;
            }
            if (num == 10) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                string val;
                val = source.ReadString();
                if (val != null) {
                    obj.tag = val;
                }
                obj.tagSpecified = true;
                continue;
            }
            if (num == 11) {
                if (obj == null) {
                    game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                float val;
                val = source.ReadSingle();
                obj.damageScaler = val;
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
        // An empty message still produces a ModuleDesc with no entity and every Specified flag
        // false.
        if (obj == null) {
            game.combat.comms.ModuleDesc newObj = new game.combat.comms.ModuleDesc();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes a ModuleState. gridX and gridY use a plain varint, and minefieldStatus uses the fixed
    /// 0 to 3 mapping below.
    /// </summary>
    static private void Write(game.combat.comms.ModuleState obj, ProtoBuf.ProtoWriter dest) {
        System.Type expected;
        expected = typeof(game.combat.comms.ModuleState);
        if (((((object) (obj)).GetType()) != expected)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.ModuleState), ((object) (obj)).GetType());
        }
        game.combat.comms.CombatEntityState entity = obj.entity;
        if (entity != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // The entity is written as a length-delimited sub-item. The token from StartSubItem
            // must reach EndSubItem unchanged.
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(entity, dest);
            CalvoLio.Write(entity, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
        }
        if (obj.gridXSpecified) {
            int val = obj.gridX;
            // Plain Variant, unlike ModuleDesc's zigzag x and y. A negative gridX is sign-extended
            // and takes ten bytes on the wire. Non-negative values take one to five bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if (obj.gridYSpecified) {
            int val = obj.gridY;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        if (obj.rotationSpecified) {
            bool val = obj.rotation;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        if (obj.noPowerSpecified) {
            bool val = obj.noPower;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        if (obj.unknownModuleSpecified) {
            bool val = obj.unknownModule;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        if (obj.tagSpecified) {
            string val = obj.tag;
            // As in ModuleDesc, a null tag is skipped even when tagSpecified is set.
            if (val != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        if (obj.minefieldStatusSpecified) {
            game.combat.comms.ModuleState.MinefieldStatus val = obj.minefieldStatus;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            // Wire numbers 0 to 3 are fixed here, apart from the enum's own underlying values.
            // Reordering enum members therefore keeps the wire format, but changing these numbers
            // breaks existing data. A value outside the four cases throws instead of writing an
            // arbitrary number.
            switch (val) {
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
                default:
                {
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
