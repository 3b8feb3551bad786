/*
 * Converts combat network messages (UDP connect, handshake response, ping, unit command, wait
 * timeout) and combat entity descriptions to and from protobuf wire format, as part of a TypeModel
 * subclass. Each type has a Write/Read pair. Write emits a field only when its Specified flag is
 * set or its reference is non-null, then appends any stored extension data. Read loops over field
 * headers until the current message ends, creates the object lazily, and keeps unknown fields as
 * extension data so a later Write emits them again. Nested messages go between paired
 * StartSubItem/EndSubItem calls around a recursive call to the matching overload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class CalvoLio : TypeModel
{
    #region Writers and parsers

    /// <summary>
    /// Writes field 1 (userId) as a varint and field 2 (battleId) as a length-delimited string. If
    /// battleIdSpecified is true but battleId is null, nothing is written, so a reader sees field 2
    /// as absent.
    /// </summary>
    private static void Write(game.combat.comms.client.UDPConnect obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted, because this writer knows only the base type's fields
        // and any subclass fields would otherwise be lost without notice.
        if (obj.GetType() != typeof(game.combat.comms.client.UDPConnect)) ThrowUnexpectedSubtype(typeof(game.combat.comms.client.UDPConnect), obj.GetType());
        if (obj.userIdSpecified)
        {
            int userId = obj.userId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // A negative int32 is encoded as a ten-byte varint under the protobuf standard; for
            // example, userId 300 takes two bytes (0xAC 0x02) but -1 takes ten.
            ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
        }
        if (obj.battleIdSpecified)
        {
            string battleId = obj.battleId;
            if (battleId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(battleId, writer);
            }
        }
        // Must come after the known fields. It re-emits fields that Read kept in extension data,
        // so unknown data from a peer survives a read/write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges into obj when one is passed in; otherwise builds a new instance. Fields may arrive in
    /// any order, and when a field number repeats, the last value wins.
    /// </summary>
    private static game.combat.comms.client.UDPConnect Read(game.combat.comms.client.UDPConnect obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the stream or of the enclosing sub-item,
        // which ends the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created on the first field seen and registered with the
                    // reader through NoteObject before its fields are assigned.
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPConnect(), reader); }
                    obj.userId = reader.ReadInt32();
                    obj.userIdSpecified = true;
                    break;
                case 2:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPConnect(), reader); }
                    string battleId = reader.ReadString();
                    // If the reader yields null, the existing battleId is kept, but the Specified
                    // flag is still set.
                    if (battleId != null) obj.battleId = battleId;
                    obj.battleIdSpecified = true;
                    break;
                default:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPConnect(), reader); }
                    // Field numbers without a case, such as a field 3 sent by another peer, are
                    // stored as extension data rather than dropped.
                    reader.AppendExtensionData(obj);
                    break;
            }
        // When the input has no fields, a default instance is returned, so callers get an object
        // rather than null.
        if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPConnect(), reader); }
        return obj;
    }

    /// <summary>
    /// Single optional field: testpacket as an unsigned varint in field 1.
    /// </summary>
    private static void Write(game.combat.comms.client.UDPhandshakeResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(game.combat.comms.client.UDPhandshakeResponse)) ThrowUnexpectedSubtype(typeof(game.combat.comms.client.UDPhandshakeResponse), obj.GetType());
        if (obj.testpacketSpecified)
        {
            uint testpacket = obj.testpacket;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // The header for field 1 with wire type varint is (1 << 3) | 0 = 0x08; a testpacket of
            // 300 then follows as 0xAC 0x02.
            ProtoBuf.ProtoWriter.WriteUInt32(testpacket, writer);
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
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPhandshakeResponse(), reader); }
                    obj.testpacket = reader.ReadUInt32();
                    obj.testpacketSpecified = true;
                    break;
                default:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPhandshakeResponse(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPhandshakeResponse(), reader); }
        return obj;
    }

    /// <summary>
    /// Five optional scalars in fields 1 to 5, each written only when its Specified flag is set.
    /// lastFrameNum is the only signed one and goes through WriteInt32.
    /// </summary>
    private static void Write(game.combat.comms.client.UDPPing obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(game.combat.comms.client.UDPPing)) ThrowUnexpectedSubtype(typeof(game.combat.comms.client.UDPPing), obj.GetType());
        if (obj.pingNumSpecified)
        {
            uint pingNum = obj.pingNum;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(pingNum, writer);
        }
        if (obj.lastFrameNumSpecified)
        {
            int lastFrameNum = obj.lastFrameNum;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // Negative frame numbers take ten bytes on the wire, while uint fields never exceed
            // five.
            ProtoBuf.ProtoWriter.WriteInt32(lastFrameNum, writer);
        }
        if (obj.skippedSpecified)
        {
            uint skipped = obj.skipped;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(skipped, writer);
        }
        if (obj.outOfOrderSpecified)
        {
            uint outOfOrder = obj.outOfOrder;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(outOfOrder, writer);
        }
        if (obj.maxUpdateDeltaTimeSpecified)
        {
            uint maxUpdateDeltaTime = obj.maxUpdateDeltaTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(maxUpdateDeltaTime, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Each case sets both the value and its Specified flag, so Write re-emits exactly the fields
    /// that were received.
    /// </summary>
    private static game.combat.comms.client.UDPPing Read(game.combat.comms.client.UDPPing obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
                    obj.pingNum = reader.ReadUInt32();
                    obj.pingNumSpecified = true;
                    break;
                case 2:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
                    obj.lastFrameNum = reader.ReadInt32();
                    obj.lastFrameNumSpecified = true;
                    break;
                case 3:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
                    obj.skipped = reader.ReadUInt32();
                    obj.skippedSpecified = true;
                    break;
                case 4:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
                    obj.outOfOrder = reader.ReadUInt32();
                    obj.outOfOrderSpecified = true;
                    break;
                case 5:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
                    obj.maxUpdateDeltaTime = reader.ReadUInt32();
                    obj.maxUpdateDeltaTimeSpecified = true;
                    break;
                default:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPPing(), reader); }
        return obj;
    }

    /// <summary>
    /// Writes unit as varint field 2, then each non-null nested command as a length-delimited
    /// sub-message in fields 3, 4 and 6 to 10. The writer does not limit how many commands are
    /// present, so several nested messages can go out in one UnitCommand.
    /// </summary>
    private static void Write(game.combat.comms.client.UnitCommand obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(game.combat.comms.client.UnitCommand)) ThrowUnexpectedSubtype(typeof(game.combat.comms.client.UnitCommand), obj.GetType());
        if (obj.unitSpecified)
        {
            int unit = obj.unit;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(unit, writer);
        }
        // Nested message pattern: the header uses WireType.String (length-delimited), StartSubItem
        // begins the sub-message, the recursive Write fills it, and EndSubItem closes it so its
        // byte length is recorded ahead of its content. Each token must be ended exactly once, and
        // in the order the tokens were started.
        game.combat.comms.client.Move move = obj.move;
        if (move != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(move, writer);
            Write(move, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        game.combat.comms.client.Attack attack = obj.attack;
        if (attack != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(attack, writer);
            Write(attack, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        game.combat.comms.client.FireAtWillActive fireAtWillActive = obj.fireAtWillActive;
        if (fireAtWillActive != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(fireAtWillActive, writer);
            Write(fireAtWillActive, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        game.combat.comms.client.FireActiveAbilitiesWeapon fireActiveAbilitiesWeapon = obj.fireActiveAbilitiesWeapon;
        if (fireActiveAbilitiesWeapon != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(fireActiveAbilitiesWeapon, writer);
            Write(fireActiveAbilitiesWeapon, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        game.combat.comms.client.PrimaryTarget primaryTarget = obj.primaryTarget;
        if (primaryTarget != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(primaryTarget, writer);
            Write(primaryTarget, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        game.combat.comms.client.CancelAction cancelAction = obj.cancelAction;
        if (cancelAction != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(cancelAction, writer);
            Write(cancelAction, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        game.combat.comms.client.GroupIndex groupIndex = obj.groupIndex;
        if (groupIndex != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(groupIndex, writer);
            Write(groupIndex, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Field numbers 1 and 5 have no case here, so if they are received they fall to the default
    /// branch and are kept as extension data.
    /// </summary>
    private static game.combat.comms.client.UnitCommand Read(game.combat.comms.client.UnitCommand obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 2:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    obj.unit = reader.ReadInt32();
                    obj.unitSpecified = true;
                    break;
                case 3:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    // StartSubItem limits the reader to the nested message, so the inner Read loop
                    // stops at its boundary. EndSubItem then returns to the outer message, so it
                    // must run before the next ReadFieldHeader.
                    ProtoBuf.SubItemToken moveToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing the current obj.move means a second field 3 in the same stream
                    // merges into the existing Move instead of replacing it.
                    game.combat.comms.client.Move move = Read(obj.move, reader);
                    ProtoBuf.ProtoReader.EndSubItem(moveToken, reader);
                    // The field is assigned only when the nested Read gives back an object.
                    if (move != null) obj.move = move;
                    break;
                case 4:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    ProtoBuf.SubItemToken attackToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    game.combat.comms.client.Attack attack = Read(obj.attack, reader);
                    ProtoBuf.ProtoReader.EndSubItem(attackToken, reader);
                    if (attack != null) obj.attack = attack;
                    break;
                case 6:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    ProtoBuf.SubItemToken fireAtWillActiveToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    game.combat.comms.client.FireAtWillActive fireAtWillActive = Read(obj.fireAtWillActive, reader);
                    ProtoBuf.ProtoReader.EndSubItem(fireAtWillActiveToken, reader);
                    if (fireAtWillActive != null) obj.fireAtWillActive = fireAtWillActive;
                    break;
                case 7:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    ProtoBuf.SubItemToken fireActiveAbilitiesWeaponToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    game.combat.comms.client.FireActiveAbilitiesWeapon fireActiveAbilitiesWeapon = Read(obj.fireActiveAbilitiesWeapon, reader);
                    ProtoBuf.ProtoReader.EndSubItem(fireActiveAbilitiesWeaponToken, reader);
                    if (fireActiveAbilitiesWeapon != null) obj.fireActiveAbilitiesWeapon = fireActiveAbilitiesWeapon;
                    break;
                case 8:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    ProtoBuf.SubItemToken primaryTargetToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    game.combat.comms.client.PrimaryTarget primaryTarget = Read(obj.primaryTarget, reader);
                    ProtoBuf.ProtoReader.EndSubItem(primaryTargetToken, reader);
                    if (primaryTarget != null) obj.primaryTarget = primaryTarget;
                    break;
                case 9:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    ProtoBuf.SubItemToken cancelActionToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    game.combat.comms.client.CancelAction cancelAction = Read(obj.cancelAction, reader);
                    ProtoBuf.ProtoReader.EndSubItem(cancelActionToken, reader);
                    if (cancelAction != null) obj.cancelAction = cancelAction;
                    break;
                case 10:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    ProtoBuf.SubItemToken groupIndexToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    game.combat.comms.client.GroupIndex groupIndex = Read(obj.groupIndex, reader);
                    ProtoBuf.ProtoReader.EndSubItem(groupIndexToken, reader);
                    if (groupIndex != null) obj.groupIndex = groupIndex;
                    break;
                default:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.UnitCommand(), reader); }
        return obj;
    }

    /// <summary>
    /// WaitTimeOut has no known fields, so its encoding consists only of any stored extension data,
    /// which is zero bytes when there is none.
    /// </summary>
    private static void Write(game.combat.comms.client.WaitTimeOut obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(game.combat.comms.client.WaitTimeOut)) ThrowUnexpectedSubtype(typeof(game.combat.comms.client.WaitTimeOut), obj.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field number takes the default branch, so all received content is kept as extension
    /// data.
    /// </summary>
    private static game.combat.comms.client.WaitTimeOut Read(game.combat.comms.client.WaitTimeOut obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                default:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.WaitTimeOut(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.client.WaitTimeOut(), reader); }
        return obj;
    }

    /// <summary>
    /// Writes typeId as a string, externId and externBId as unsigned varints, and health, fireArcX,
    /// fireArcY and totalRepairTime as Fixed32 floats. Each element of components becomes its own
    /// length-delimited entry in field 5.
    /// </summary>
    private static void Write(game.combat.comms.CombatEntityDesc obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(game.combat.comms.CombatEntityDesc)) ThrowUnexpectedSubtype(typeof(game.combat.comms.CombatEntityDesc), obj.GetType());
        if (obj.typeIdSpecified)
        {
            string typeId = obj.typeId;
            if (typeId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(typeId, writer);
            }
        }
        if (obj.externIdSpecified)
        {
            uint externId = obj.externId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(externId, writer);
        }
        if (obj.externBIdSpecified)
        {
            uint externBId = obj.externBId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(externBId, writer);
        }
        if (obj.healthSpecified)
        {
            float health = obj.health;
            // Fixed32 always takes four bytes, whatever the value. For health the header is (4 <<
            // 3) | 5 = 0x25, followed by the four bytes of the float.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(health, writer);
        }
        // An empty or null list writes nothing for field 5, so on the wire it looks the same as
        // having no components.
        List<game.combat.comms.ComponentDesc> components = obj.components;
        if (components != null)
        {
            // The struct enumerator of List avoids an allocation. Changing the list while it is
            // being written makes MoveNext throw InvalidOperationException.
            List<game.combat.comms.ComponentDesc>.Enumerator enumerator = components.GetEnumerator();
            while (enumerator.MoveNext())
            {
                game.combat.comms.ComponentDesc component = enumerator.Current;
                // The repeated field is not packed: every element carries its own field-5 header
                // and length prefix.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(component, writer);
                Write(component, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (obj.fireArcXSpecified)
        {
            float fireArcX = obj.fireArcX;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(fireArcX, writer);
        }
        if (obj.fireArcYSpecified)
        {
            float fireArcY = obj.fireArcY;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(fireArcY, writer);
        }
        if (obj.totalRepairTimeSpecified)
        {
            float totalRepairTime = obj.totalRepairTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(totalRepairTime, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Scalars are assigned with their Specified flags as in the other readers. Field 5 is read in
    /// runs of consecutive elements.
    /// </summary>
    private static game.combat.comms.CombatEntityDesc Read(game.combat.comms.CombatEntityDesc obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    string typeId = reader.ReadString();
                    if (typeId != null) obj.typeId = typeId;
                    obj.typeIdSpecified = true;
                    break;
                case 2:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    obj.externId = reader.ReadUInt32();
                    obj.externIdSpecified = true;
                    break;
                case 3:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    obj.externBId = reader.ReadUInt32();
                    obj.externBIdSpecified = true;
                    break;
                case 4:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    // ReadSingle reads the four-byte Fixed32 float that the writer produced with
                    // WriteSingle.
                    obj.health = reader.ReadSingle();
                    obj.healthSpecified = true;
                    break;
                case 5:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    List<game.combat.comms.ComponentDesc> components = obj.components;
                    if (components == null) components = new List<game.combat.comms.ComponentDesc>();
                    // The current field number is remembered so that TryReadFieldHeader can
                    // consume the following headers only while they have the same number. For
                    // example, three field-5 entries in a row are read in one pass. If a different
                    // field comes between them, the loop ends, and a later field 5 enters this
                    // case again.
                    int repeatedField = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read into a fresh instance (null is passed in) rather
                        // than merged into an existing one.
                        game.combat.comms.ComponentDesc component = Read((game.combat.comms.ComponentDesc)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Elements are appended in the order they appear on the wire.
                        components.Add(component);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                case 6:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    // fireArcX and fireArcY use the same four-byte float encoding as health.
                    obj.fireArcX = reader.ReadSingle();
                    obj.fireArcXSpecified = true;
                    break;
                case 7:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    obj.fireArcY = reader.ReadSingle();
                    obj.fireArcYSpecified = true;
                    break;
                case 8:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    obj.totalRepairTime = reader.ReadSingle();
                    obj.totalRepairTimeSpecified = true;
                    break;
                default:
                    if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
                    reader.AppendExtensionData(obj);
                    break;
            }
        // As in the other readers, an input with no fields still produces a default
        // CombatEntityDesc rather than null.
        if (obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new game.combat.comms.CombatEntityDesc(), reader); }
        return obj;
    }

    #endregion
}
