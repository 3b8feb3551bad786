using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class CalvoLio : TypeModel
{
    #region Writers and parsers

    /// <summary>
    /// Writes a UDPConnect. Each optional field goes out only when its Specified flag is set, so an
    /// unset field and a field holding its default value stay distinct on the wire.
    /// </summary>
    private static void Write(game.combat.comms.client.UDPConnect obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance would carry members this writer
        // cannot encode, so it throws instead of silently dropping them.
        if (obj.GetType() != typeof(game.combat.comms.client.UDPConnect)) ThrowUnexpectedSubtype(typeof(game.combat.comms.client.UDPConnect), obj.GetType());
        // The userId header is field 1 with varint wire type, which is the single byte (1<<3)|0 =
        // 0x08. A negative int32 is sign-extended to 64 bits and so takes ten bytes on the wire.
        if (obj.userIdSpecified)
        {
            int val0 = obj.userId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        }
        if (obj.battleIdSpecified)
        {
            string val1 = obj.battleId;
            // Even when battleIdSpecified is true, a null battleId writes nothing. After a round
            // trip the flag comes back false for such an object.
            if (val1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val1, writer);
            }
        }
        // Unknown fields kept from an earlier read are appended after the known ones, so a relay
        // passes through fields it does not understand.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads into obj, or creates one if obj is null. Fields are merged into an existing instance
    /// rather than replacing it.
    /// </summary>
    private static game.combat.comms.client.UDPConnect Read(game.combat.comms.client.UDPConnect obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
        // ends the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    // The object is created lazily on the first field and registered with
                    // NoteObject, so reference tracking sees it before its members are filled.
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPConnect(), reader); }
                    int val0 = reader.ReadInt32();
                    obj.userId = val0;
                    obj.userIdSpecified = true;
                    break;
                case 2:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPConnect(), reader); }
                    string val1 = reader.ReadString();
                    // A null string leaves the previous battleId in place, but the field still
                    // counts as present.
                    if (val1 != null) obj.battleId = val1;
                    obj.battleIdSpecified = true;
                    break;
                default:
                    // Any unrecognised field number is stored as extension data instead of being
                    // skipped, so it can be written back later.
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPConnect(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        // An empty message has no fields, so the loop never creates the object. This line still
        // returns a non-null instance with every flag false.
        if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPConnect(), reader); }
        return obj;
    }

    private static void Write(game.combat.comms.client.UDPhandshakeResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(game.combat.comms.client.UDPhandshakeResponse)) ThrowUnexpectedSubtype(typeof(game.combat.comms.client.UDPhandshakeResponse), obj.GetType());
        if (obj.testpacketSpecified)
        {
            uint val0 = obj.testpacket;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(val0, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static game.combat.comms.client.UDPhandshakeResponse Read(game.combat.comms.client.UDPhandshakeResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPhandshakeResponse(), reader); }
                    uint val0 = reader.ReadUInt32();
                    obj.testpacket = val0;
                    obj.testpacketSpecified = true;
                    break;
                default:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPhandshakeResponse(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPhandshakeResponse(), reader); }
        return obj;
    }

    /// <summary>
    /// Each counter is written only when flagged. Unsigned fields use plain varints, so small
    /// values such as 5 take one byte.
    /// </summary>
    private static void Write(game.combat.comms.client.UDPPing obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(game.combat.comms.client.UDPPing)) ThrowUnexpectedSubtype(typeof(game.combat.comms.client.UDPPing), obj.GetType());
        if (obj.pingNumSpecified)
        {
            uint val0 = obj.pingNum;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(val0, writer);
        }
        // lastFrameNum is a signed int32. A value of -1 costs ten bytes, while a value of 0 to 127
        // costs one.
        if (obj.lastFrameNumSpecified)
        {
            int val1 = obj.lastFrameNum;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        if (obj.skippedSpecified)
        {
            uint val2 = obj.skipped;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(val2, writer);
        }
        if (obj.outOfOrderSpecified)
        {
            uint val3 = obj.outOfOrder;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(val3, writer);
        }
        if (obj.maxUpdateDeltaTimeSpecified)
        {
            uint val4 = obj.maxUpdateDeltaTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(val4, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static game.combat.comms.client.UDPPing Read(game.combat.comms.client.UDPPing obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
                    uint val0 = reader.ReadUInt32();
                    obj.pingNum = val0;
                    obj.pingNumSpecified = true;
                    break;
                case 2:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
                    int val1 = reader.ReadInt32();
                    obj.lastFrameNum = val1;
                    obj.lastFrameNumSpecified = true;
                    break;
                case 3:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
                    uint val2 = reader.ReadUInt32();
                    obj.skipped = val2;
                    obj.skippedSpecified = true;
                    break;
                case 4:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
                    uint val3 = reader.ReadUInt32();
                    obj.outOfOrder = val3;
                    obj.outOfOrderSpecified = true;
                    break;
                case 5:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
                    uint val4 = reader.ReadUInt32();
                    obj.maxUpdateDeltaTime = val4;
                    obj.maxUpdateDeltaTimeSpecified = true;
                    break;
                default:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
        return obj;
    }

    /// <summary>
    /// The field numbers used are 2, 3, 4 and 6 through 10. Fields 1 and 5 have no case here, so on
    /// read they end up in extension data.
    /// </summary>
    private static void Write(game.combat.comms.client.UnitCommand obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(game.combat.comms.client.UnitCommand)) ThrowUnexpectedSubtype(typeof(game.combat.comms.client.UnitCommand), obj.GetType());
        if (obj.unitSpecified)
        {
            int val0 = obj.unit;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        }
        // Each sub-command is a nested message. It is written with the length-delimited wire type
        // (WireType.String), and the body is framed by StartSubItem and EndSubItem. The move
        // header is (3<<3)|2 = 0x1A.
        game.combat.comms.client.Move val1 = obj.move;
        if (val1 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem must pair around exactly one Write call. The token lets
            // the writer back-fill the body length once the body is known.
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(val1, writer);
            Write(val1, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
        game.combat.comms.client.Attack val2 = obj.attack;
        if (val2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(val2, writer);
            Write(val2, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
        game.combat.comms.client.FireAtWillActive val3 = obj.fireAtWillActive;
        if (val3 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(val3, writer);
            Write(val3, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
        game.combat.comms.client.FireActiveAbilitiesWeapon val4 = obj.fireActiveAbilitiesWeapon;
        if (val4 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(val4, writer);
            Write(val4, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
        game.combat.comms.client.PrimaryTarget val5 = obj.primaryTarget;
        if (val5 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(val5, writer);
            Write(val5, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
        game.combat.comms.client.CancelAction val6 = obj.cancelAction;
        if (val6 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(val6, writer);
            Write(val6, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
        game.combat.comms.client.GroupIndex val7 = obj.groupIndex;
        if (val7 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(val7, writer);
            Write(val7, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
        }
        // Extension data is written last. Field order does not matter to protobuf readers, so
        // unknown fields may follow known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static game.combat.comms.client.UnitCommand Read(game.combat.comms.client.UnitCommand obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 2:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    int val0 = reader.ReadInt32();
                    obj.unit = val0;
                    obj.unitSpecified = true;
                    break;
                case 3:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    // The sub-item token limits the nested Read to this field's length, so its
                    // loop stops at the nested message's end and not at the outer one.
                    ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing obj.move is passed in, so a second field 3 in the same stream
                    // merges into the first instead of replacing it.
                    game.combat.comms.client.Move val1 = Read(obj.move, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    // This assignment matters only when obj.move was null and the nested Read
                    // created a fresh instance.
                    if (val1 != null) obj.move = val1;
                    break;
                case 4:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    game.combat.comms.client.Attack val2 = Read(obj.attack, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    if (val2 != null) obj.attack = val2;
                    break;
                case 6:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    game.combat.comms.client.FireAtWillActive val3 = Read(obj.fireAtWillActive, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    if (val3 != null) obj.fireAtWillActive = val3;
                    break;
                case 7:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    game.combat.comms.client.FireActiveAbilitiesWeapon val4 = Read(obj.fireActiveAbilitiesWeapon, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token3, reader);
                    if (val4 != null) obj.fireActiveAbilitiesWeapon = val4;
                    break;
                case 8:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    game.combat.comms.client.PrimaryTarget val5 = Read(obj.primaryTarget, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token4, reader);
                    if (val5 != null) obj.primaryTarget = val5;
                    break;
                case 9:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    game.combat.comms.client.CancelAction val6 = Read(obj.cancelAction, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                    if (val6 != null) obj.cancelAction = val6;
                    break;
                case 10:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    game.combat.comms.client.GroupIndex val7 = Read(obj.groupIndex, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token6, reader);
                    if (val7 != null) obj.groupIndex = val7;
                    break;
                default:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
        return obj;
    }

    /// <summary>
    /// WaitTimeOut has no known fields. Only its extension data is written, so an unflagged
    /// instance encodes as zero bytes.
    /// </summary>
    private static void Write(game.combat.comms.client.WaitTimeOut obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(game.combat.comms.client.WaitTimeOut)) ThrowUnexpectedSubtype(typeof(game.combat.comms.client.WaitTimeOut), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field read here goes to extension data. An empty stream still yields a new instance.
    /// </summary>
    private static game.combat.comms.client.WaitTimeOut Read(game.combat.comms.client.WaitTimeOut obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                default:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.WaitTimeOut(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.WaitTimeOut(), reader); }
        return obj;
    }

    /// <summary>
    /// The float fields use Fixed32 and always take four bytes plus a one-byte header. For example,
    /// health is header (4&lt;&lt;3)|5 = 0x25 followed by four bytes.
    /// </summary>
    private static void Write(game.combat.comms.CombatEntityDesc obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(game.combat.comms.CombatEntityDesc)) ThrowUnexpectedSubtype(typeof(game.combat.comms.CombatEntityDesc), obj.GetType());
        if (obj.typeIdSpecified)
        {
            string val0 = obj.typeId;
            // As with other strings, a flagged but null typeId is not written.
            if (val0 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val0, writer);
            }
        }
        if (obj.externIdSpecified)
        {
            uint val1 = obj.externId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(val1, writer);
        }
        if (obj.externBIdSpecified)
        {
            uint val2 = obj.externBId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(val2, writer);
        }
        if (obj.healthSpecified)
        {
            float val3 = obj.health;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(val3, writer);
        }
        // components is a repeated, non-packed field. Every element gets its own field 5 header
        // and length prefix, and a null list writes nothing.
        List<game.combat.comms.ComponentDesc> val4 = obj.components;
        if (val4 != null)
        {
            // A List Enumerator is used directly, so the list must not change while it is being
            // written.
            List<game.combat.comms.ComponentDesc>.Enumerator en0 = val4.GetEnumerator();
            while (en0.MoveNext())
            {
                game.combat.comms.ComponentDesc val5 = en0.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(val5, writer);
                Write(val5, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }
        }
        if (obj.fireArcXSpecified)
        {
            float val6 = obj.fireArcX;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(val6, writer);
        }
        if (obj.fireArcYSpecified)
        {
            float val7 = obj.fireArcY;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(val7, writer);
        }
        if (obj.totalRepairTimeSpecified)
        {
            float val8 = obj.totalRepairTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(val8, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static game.combat.comms.CombatEntityDesc Read(game.combat.comms.CombatEntityDesc obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    string val0 = reader.ReadString();
                    if (val0 != null) obj.typeId = val0;
                    obj.typeIdSpecified = true;
                    break;
                case 2:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    uint val1 = reader.ReadUInt32();
                    obj.externId = val1;
                    obj.externIdSpecified = true;
                    break;
                case 3:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    uint val2 = reader.ReadUInt32();
                    obj.externBId = val2;
                    obj.externBIdSpecified = true;
                    break;
                case 4:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    float val3 = reader.ReadSingle();
                    obj.health = val3;
                    obj.healthSpecified = true;
                    break;
                case 5:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    // The list read here collects the elements of field 5.
                    List<game.combat.comms.ComponentDesc> list0 = obj.components;
                    if (list0 == null) list0 = new List<game.combat.comms.ComponentDesc>();
                    // The current field number is saved so that the loop below can consume
                    // consecutive field 5 entries in one pass.
                    int dummy0 = reader.FieldNumber;
                    do
                    {
                        List<game.combat.comms.ComponentDesc> list1 = list0;
                        ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null forces a new ComponentDesc for each element instead of
                        // merging into an earlier one.
                        game.combat.comms.ComponentDesc val4 = Read((game.combat.comms.ComponentDesc)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                        list1.Add(val4);
                    } while (reader.TryReadFieldHeader(dummy0));
                    break;
                case 6:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    // ReadSingle expects the Fixed32 encoding that the writer uses for these
                    // fields.
                    float val5 = reader.ReadSingle();
                    obj.fireArcX = val5;
                    obj.fireArcXSpecified = true;
                    break;
                case 7:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    float val6 = reader.ReadSingle();
                    obj.fireArcY = val6;
                    obj.fireArcYSpecified = true;
                    break;
                case 8:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    float val7 = reader.ReadSingle();
                    obj.totalRepairTime = val7;
                    obj.totalRepairTimeSpecified = true;
                    break;
                default:
                    if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if ((object)obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
        return obj;
    }

    #endregion
}
