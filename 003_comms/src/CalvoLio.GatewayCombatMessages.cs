/*
 * Hand-coded protobuf-net serialization for a group of combat gateway messages, with one static
 * Read and one static Write overload per message type, picked by C# overload resolution on the
 * instance's static type. Write emits a scalar or string field only when its Specified flag is set
 * and, for strings, the value is non-null. It emits a nested message only when the child reference
 * is non-null, and it finishes by replaying any unknown fields kept from an earlier read. Read
 * loops over field headers until the reader reports 0, creates the target object at the first
 * field it needs, and stores every unrecognized field number as extension data so the field can be
 * written back out. GPCombatMessage is the envelope: each child sits between StartSubItem and
 * EndSubItem and goes to the matching overload, so nested messages recurse through the same Read
 * and Write pairs.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class CalvoLio : TypeModel {

    /// <summary>
    /// Parses GPCombatCreateBattleRequest fields 1 to 13 into instance, or into a new object when
    /// instance is null. Passing an existing object merges into it, because only fields present in
    /// the stream are assigned. A zero-length message still returns a non-null object.
    /// </summary>
    private static com.belvora.net.proto.GPCombatCreateBattleRequest Read(com.belvora.net.proto.GPCombatCreateBattleRequest instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, or 0 once the current message or sub-item
        // has no bytes left, which ends the loop. A field number that appears twice is processed
        // twice, so for scalar fields the last occurrence wins.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // One local is shared by every string case, since each case assigns it before reading
            // it.
            string str;
            switch (fieldNumber)
            {
                case 1:
                {
                    // The object is created at the first field rather than before the loop, so a
                    // caller-supplied instance is reused untouched. NoteObject registers the new
                    // object with the reader before any of its fields are filled.
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    // Field 1 uses the length-delimited wire type: a varint byte count followed by
                    // that many UTF-8 bytes, which ReadString decodes.
                    str = source.ReadString();
                    // A null result leaves any earlier battleId in place.
                    if (str != null)
                    {
                        instance.battleId = str;
                    }
                    // The flag is set whether or not the string was assigned above, so it records
                    // that field 1 was present in the stream.
                    instance.battleIdSpecified = true;
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    // mapId is field 2 here, as a signed 32-bit varint with tag byte (2 << 3) | 0
                    // = 16. The tutorial request below carries mapId as field 6 instead, so the
                    // same value sits at a different number in the two messages.
                    instance.mapId = source.ReadInt32();
                    instance.mapIdSpecified = true;
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    // battleToken is field 3, a signed 32-bit varint. A repeat of field 3
                    // overwrites the earlier value.
                    instance.battleToken = source.ReadInt32();
                    instance.battleTokenSpecified = true;
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    // Fields 4 to 9 are strings read in the pairs p1/p2, h1/h2 and f1/f2. Each
                    // pair follows the same rule as field 1: a null read keeps the old value while
                    // the Specified flag is still set.
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.p1 = str;
                    }
                    instance.p1Specified = true;
                    continue;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.p2 = str;
                    }
                    instance.p2Specified = true;
                    continue;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.h1 = str;
                    }
                    instance.h1Specified = true;
                    continue;
                }
                case 7:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.h2 = str;
                    }
                    instance.h2Specified = true;
                    continue;
                }
                case 8:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.f1 = str;
                    }
                    instance.f1Specified = true;
                    continue;
                }
                case 9:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.f2 = str;
                    }
                    instance.f2Specified = true;
                    continue;
                }
                case 10:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    // metaVisual is field 10. Its length-delimited tag byte is (10 << 3) | 2 = 82.
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.metaVisual = str;
                    }
                    instance.metaVisualSpecified = true;
                    continue;
                }
                case 11:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    // Fields 11 to 13 are unsigned 32-bit varints, so their values run from 0 to
                    // 4294967295. For example, 300 arrives as the bytes 0xAC 0x02: the low seven
                    // bits with the continuation bit set, then 300 >> 7 = 2.
                    instance.forceBaseReport = source.ReadUInt32();
                    instance.forceBaseReportSpecified = true;
                    continue;
                }
                case 12:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    instance.slots1 = source.ReadUInt32();
                    instance.slots1Specified = true;
                    continue;
                }
                case 13:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
                    }
                    instance.slots2 = source.ReadUInt32();
                    instance.slots2Specified = true;
                    continue;
                }
            }
            // Control reaches this point only when no case matched, because every handled case
            // ends in continue. The object is still created so the unknown field has somewhere to
            // be stored.
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
            }
            // Copies the current unknown field, header and payload, into the object's extension
            // store. The Write overloads in this document replay that store through
            // ProtoWriter.AppendExtensionData.
            source.AppendExtensionData(instance);
        }
        // An empty message ends the loop at once and still yields a default object, so callers
        // never receive null from this method.
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateBattleRequest(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes GPCombatCreateTutorialBattleRequest as fields 1, 4, 5 and 6 in ascending order. This
    /// overload never writes field numbers 2 and 3.
    /// </summary>
    private static void Write(com.belvora.net.proto.GPCombatCreateTutorialBattleRequest instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance raises ThrowUnexpectedSubtype,
        // because this overload knows only this type's fields. A null instance fails on GetType,
        // so every caller must pass an object.
        if (instance.GetType() != typeof(com.belvora.net.proto.GPCombatCreateTutorialBattleRequest))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPCombatCreateTutorialBattleRequest), instance.GetType());
        }
        // With battleId set to "abc" and flagged, the output is tag 0x0A ((1 << 3) | 2 = 10),
        // length 3, then the three bytes. With the flag clear, or with a null string, nothing is
        // written for field 1.
        if (instance.battleIdSpecified)
        {
            string battleId = instance.battleId;
            if (battleId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(battleId, dest);
            }
        }
        // p1 goes out as field 4 with tag byte (4 << 3) | 2 = 34. It is skipped unless it is both
        // flagged and non-null.
        if (instance.p1Specified)
        {
            string p1 = instance.p1;
            if (p1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(p1, dest);
            }
        }
        if (instance.tutorialIdxSpecified)
        {
            // tutorialIdx is written whenever its flag is set, including when it is 0. The flag,
            // not the value, decides whether the field appears.
            int tutorialIdx = instance.tutorialIdx;
            // The tag byte is (field << 3) | wire type. For field 5 as a varint this is (5 << 3) |
            // 0 = 40, one byte, followed by the varint value.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tutorialIdx, dest);
        }
        if (instance.mapIdSpecified)
        {
            // mapId goes out as field 6 with tag byte (6 << 3) | 0 = 48. As with every int32
            // varint, a negative value is sign-extended and takes ten bytes on the wire.
            int mapId = instance.mapId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(mapId, dest);
        }
        // Appending unknown fields after the known ones lets a message that Read filled with
        // unfamiliar fields come back out with those fields intact.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the Write above: fields 1, 4, 5 and 6 are decoded and every other number goes to
    /// extension data. For example, a stream carrying field 2 with value 7 leaves mapId unset and
    /// mapIdSpecified false, and the field 2 bytes are kept for re-emission.
    /// </summary>
    private static com.belvora.net.proto.GPCombatCreateTutorialBattleRequest Read(com.belvora.net.proto.GPCombatCreateTutorialBattleRequest instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateTutorialBattleRequest(), source);
                    }
                    // A null string keeps the previous battleId, while the flag below is still
                    // set.
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.battleId = str;
                    }
                    instance.battleIdSpecified = true;
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateTutorialBattleRequest(), source);
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.p1 = str;
                    }
                    instance.p1Specified = true;
                    continue;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateTutorialBattleRequest(), source);
                    }
                    // tutorialIdx is read as a signed 32-bit varint. A repeated field 5 overwrites
                    // the value, so the last one wins.
                    instance.tutorialIdx = source.ReadInt32();
                    instance.tutorialIdxSpecified = true;
                    continue;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateTutorialBattleRequest(), source);
                    }
                    // Field 6, not field 2, holds mapId in this message.
                    instance.mapId = source.ReadInt32();
                    instance.mapIdSpecified = true;
                    continue;
                }
            }
            // Only field numbers without a case reach this point, for example 2, 3 or anything
            // above 6.
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateTutorialBattleRequest(), source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatCreateTutorialBattleRequest(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the envelope by emitting each non-null child as a length-delimited nested message,
    /// fields 1 to 10 and then 15. Nothing here limits the envelope to one child, so every non-null
    /// child is written.
    /// </summary>
    private static void Write(com.belvora.net.proto.GPCombatMessage instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The same exact-type check as the other Write overloads applies; a subclass of the
        // envelope raises an exception before any byte is written.
        if (instance.GetType() != typeof(com.belvora.net.proto.GPCombatMessage))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPCombatMessage), instance.GetType());
        }
        com.belvora.net.proto.GPCombatPing ping = instance.ping;
        if (ping != null)
        {
            // WireType.String is protobuf's length-delimited type, used for nested messages as
            // well as text. StartSubItem and EndSubItem together produce the child's length
            // prefix, so each token must go back to its own EndSubItem in nesting order.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(ping, dest);
            // Overload resolution picks the GPCombatPing Write from ping's static type.
            Write(ping, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        com.belvora.net.proto.GPCombatPong pong = instance.pong;
        if (pong != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(pong, dest);
            Write(pong, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        com.belvora.net.proto.GPCombatRequest combatRequest = instance.combatRequest;
        if (combatRequest != null)
        {
            // combatRequest is field 3, tag byte (3 << 3) | 2 = 26. Its body is written by the
            // GPCombatRequest overload further down.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(combatRequest, dest);
            Write(combatRequest, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        com.belvora.net.proto.GPCombatSectorResponse sectorResponse = instance.sectorResponse;
        if (sectorResponse != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(sectorResponse, dest);
            Write(sectorResponse, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        com.belvora.net.proto.GPCombatBaseResponse baseResponse = instance.baseResponse;
        if (baseResponse != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(baseResponse, dest);
            Write(baseResponse, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        com.belvora.net.proto.GPCombatCreateBattleRequest createBattleRequest = instance.createBattleRequest;
        if (createBattleRequest != null)
        {
            // Field 6 has tag byte (6 << 3) | 2 = 50. The child is written by the Write overload
            // for GPCombatCreateBattleRequest, whose Read is at the top of this document.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(createBattleRequest, dest);
            Write(createBattleRequest, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        com.belvora.net.proto.GPServerBroadcastMessage serverBroadcastMessage = instance.serverBroadcastMessage;
        if (serverBroadcastMessage != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(serverBroadcastMessage, dest);
            Write(serverBroadcastMessage, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        com.belvora.net.proto.GPCombatCreateTutorialBattleRequest createTutorialBattleRequest = instance.createTutorialBattleRequest;
        if (createTutorialBattleRequest != null)
        {
            // Field 8 has tag byte (8 << 3) | 2 = 66. The child body is written by the tutorial
            // request Write above, so its own fields 1, 4, 5 and 6 sit inside this length prefix.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(createTutorialBattleRequest, dest);
            Write(createTutorialBattleRequest, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        com.belvora.net.proto.GPGetGameFlagsStatusRequest getGameFlagsStatusRequest = instance.getGameFlagsStatusRequest;
        if (getGameFlagsStatusRequest != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(getGameFlagsStatusRequest, dest);
            Write(getGameFlagsStatusRequest, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        com.belvora.net.proto.GPGameFlagsStatusResponse gameFlagsStatusResponse = instance.gameFlagsStatusResponse;
        if (gameFlagsStatusResponse != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(gameFlagsStatusResponse, dest);
            Write(gameFlagsStatusResponse, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        com.belvora.net.proto.GPCombatTestConnection testConnection = instance.testConnection;
        if (testConnection != null)
        {
            // After field 10 the next number used is 15. Its tag byte is (15 << 3) | 2 = 122, and
            // 15 is the largest field number whose tag still fits in one byte.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(testConnection, dest);
            Write(testConnection, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Unknown envelope fields kept by Read are written after all known children.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Parses the envelope. Each known field number routes to the matching child Read inside a
    /// StartSubItem and EndSubItem pair, and every other number becomes extension data of the
    /// envelope.
    /// </summary>
    private static com.belvora.net.proto.GPCombatMessage Read(com.belvora.net.proto.GPCombatMessage instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // One token local is shared by all cases, since each case assigns it before use and
            // closes it before continuing.
            global::ProtoBuf.SubItemToken token;
            switch (fieldNumber)
            {
                case 1:
                {
                    com.belvora.net.proto.GPCombatPing ping;
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
                    }
                    // The existing child, possibly null, is passed in, so a second occurrence of
                    // field 1 merges into the first ping rather than replacing it. For example, if
                    // the first occurrence sets tm and the second carries no tm, the merged ping
                    // keeps the first tm.
                    ping = instance.ping;
                    // StartSubItem reads the length prefix and bounds the reader to that many
                    // bytes, so the child's ReadFieldHeader returns 0 at the child's end instead
                    // of the envelope's end. EndSubItem with the same token restores the outer
                    // bound, so the pair must stay around the child Read.
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.belvora.net.proto.GPCombatPing readPing = Read(ping, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // GPCombatPing's Read overload always returns an object, so this assignment
                    // stores either the merged ping or a new one.
                    if (readPing != null)
                    {
                        instance.ping = readPing;
                    }
                    continue;
                }
                case 2:
                {
                    com.belvora.net.proto.GPCombatPong pong;
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
                    }
                    pong = instance.pong;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The pong Read gets the existing pong, with the same merge rule as field 1.
                    com.belvora.net.proto.GPCombatPong readPong = Read(pong, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (readPong != null)
                    {
                        instance.pong = readPong;
                    }
                    continue;
                }
                case 3:
                {
                    com.belvora.net.proto.GPCombatRequest combatRequest;
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
                    }
                    combatRequest = instance.combatRequest;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The GPCombatRequest Read below fills battleId and payload and keeps any
                    // other field of the child as the child's own extension data.
                    com.belvora.net.proto.GPCombatRequest readCombatRequest = Read(combatRequest, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (readCombatRequest != null)
                    {
                        instance.combatRequest = readCombatRequest;
                    }
                    continue;
                }
                case 4:
                {
                    com.belvora.net.proto.GPCombatSectorResponse sectorResponse;
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
                    }
                    sectorResponse = instance.sectorResponse;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.belvora.net.proto.GPCombatSectorResponse readSectorResponse = Read(sectorResponse, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (readSectorResponse != null)
                    {
                        instance.sectorResponse = readSectorResponse;
                    }
                    continue;
                }
                case 5:
                {
                    com.belvora.net.proto.GPCombatBaseResponse baseResponse;
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
                    }
                    baseResponse = instance.baseResponse;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.belvora.net.proto.GPCombatBaseResponse readBaseResponse = Read(baseResponse, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (readBaseResponse != null)
                    {
                        instance.baseResponse = readBaseResponse;
                    }
                    continue;
                }
                case 6:
                {
                    com.belvora.net.proto.GPCombatCreateBattleRequest createBattleRequest;
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
                    }
                    createBattleRequest = instance.createBattleRequest;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Decoded by the GPCombatCreateBattleRequest Read at the top of this document.
                    // A repeated field 6 merges into the same request, so later scalar values
                    // overwrite earlier ones.
                    com.belvora.net.proto.GPCombatCreateBattleRequest readCreateBattleRequest = Read(createBattleRequest, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (readCreateBattleRequest != null)
                    {
                        instance.createBattleRequest = readCreateBattleRequest;
                    }
                    continue;
                }
                case 7:
                {
                    com.belvora.net.proto.GPServerBroadcastMessage serverBroadcastMessage;
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
                    }
                    serverBroadcastMessage = instance.serverBroadcastMessage;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.belvora.net.proto.GPServerBroadcastMessage readServerBroadcastMessage = Read(serverBroadcastMessage, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (readServerBroadcastMessage != null)
                    {
                        instance.serverBroadcastMessage = readServerBroadcastMessage;
                    }
                    continue;
                }
                case 8:
                {
                    com.belvora.net.proto.GPCombatCreateTutorialBattleRequest createTutorialBattleRequest;
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
                    }
                    createTutorialBattleRequest = instance.createTutorialBattleRequest;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Decoded by the tutorial request Read above. Its fields 2 and 3, if present,
                    // land in the child's extension data, not in the envelope's.
                    com.belvora.net.proto.GPCombatCreateTutorialBattleRequest readCreateTutorialBattleRequest = Read(createTutorialBattleRequest, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (readCreateTutorialBattleRequest != null)
                    {
                        instance.createTutorialBattleRequest = readCreateTutorialBattleRequest;
                    }
                    continue;
                }
                case 9:
                {
                    com.belvora.net.proto.GPGetGameFlagsStatusRequest getGameFlagsStatusRequest;
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
                    }
                    getGameFlagsStatusRequest = instance.getGameFlagsStatusRequest;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.belvora.net.proto.GPGetGameFlagsStatusRequest readGetGameFlagsStatusRequest = Read(getGameFlagsStatusRequest, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (readGetGameFlagsStatusRequest != null)
                    {
                        instance.getGameFlagsStatusRequest = readGetGameFlagsStatusRequest;
                    }
                    continue;
                }
                case 10:
                {
                    com.belvora.net.proto.GPGameFlagsStatusResponse gameFlagsStatusResponse;
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
                    }
                    gameFlagsStatusResponse = instance.gameFlagsStatusResponse;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.belvora.net.proto.GPGameFlagsStatusResponse readGameFlagsStatusResponse = Read(gameFlagsStatusResponse, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (readGameFlagsStatusResponse != null)
                    {
                        instance.gameFlagsStatusResponse = readGameFlagsStatusResponse;
                    }
                    continue;
                }
                case 15:
                {
                    com.belvora.net.proto.GPCombatTestConnection testConnection;
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
                    }
                    testConnection = instance.testConnection;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Field 15 is handled like the others; numbers 11 to 14 and anything above 15
                    // fall through to extension data.
                    com.belvora.net.proto.GPCombatTestConnection readTestConnection = Read(testConnection, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (readTestConnection != null)
                    {
                        instance.testConnection = readTestConnection;
                    }
                    continue;
                }
            }
            // Unknown numbers, such as 11 to 14, land here. The whole field, including any nested
            // bytes, is stored on the envelope.
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
            }
            source.AppendExtensionData(instance);
        }
        // An envelope with no fields comes back as an object whose children are all null.
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatMessage(), source);
        }
        return instance;
    }

    /// <summary>
    /// tm is field 1, a signed 64-bit varint. For example, tm = 1000 gives the bytes 0x08 (the
    /// tag), 0xE8 and 0x07. A negative tm takes ten bytes for the value, since int64 varints carry
    /// the two's complement form.
    /// </summary>
    private static void Write(com.belvora.net.proto.GPCombatPing instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.belvora.net.proto.GPCombatPing))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPCombatPing), instance.GetType());
        }
        // tm is written whenever its flag is set, even when it is 0, which gives the two bytes
        // 0x08 0x00.
        if (instance.tmSpecified)
        {
            long tm = instance.tm;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tm, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes field 1 into tm and keeps all other fields as extension data. For an empty sub-item
    /// it returns a new ping with tmSpecified false.
    /// </summary>
    private static com.belvora.net.proto.GPCombatPing Read(com.belvora.net.proto.GPCombatPing instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatPing(), source);
                    }
                    // A repeated field 1 overwrites tm, so the last occurrence wins, and the flag
                    // marks that a value arrived.
                    instance.tm = source.ReadInt64();
                    instance.tmSpecified = true;
                    continue;
                }
            }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatPing(), source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatPing(), source);
        }
        return instance;
    }

    /// <summary>
    /// Same layout as GPCombatPing: only field 1, tm, as an int64 varint. Without extension data, a
    /// ping and a pong with equal tm encode to identical bytes, and only the envelope field number,
    /// 1 or 2, tells them apart.
    /// </summary>
    private static void Write(com.belvora.net.proto.GPCombatPong instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.belvora.net.proto.GPCombatPong))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPCombatPong), instance.GetType());
        }
        if (instance.tmSpecified)
        {
            long tm = instance.tm;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tm, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Same parsing rules as the ping Read: field 1 fills tm and sets its flag, anything else is
    /// kept as extension data, and an empty body yields a new pong.
    /// </summary>
    private static com.belvora.net.proto.GPCombatPong Read(com.belvora.net.proto.GPCombatPong instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatPong(), source);
                    }
                    instance.tm = source.ReadInt64();
                    instance.tmSpecified = true;
                    continue;
                }
            }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatPong(), source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatPong(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes battleId as field 1 and payload as field 2, both length-delimited strings. Each is
    /// skipped unless its flag is set and its value is non-null.
    /// </summary>
    private static void Write(com.belvora.net.proto.GPCombatRequest instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.belvora.net.proto.GPCombatRequest))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPCombatRequest), instance.GetType());
        }
        if (instance.battleIdSpecified)
        {
            string battleId = instance.battleId;
            if (battleId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(battleId, dest);
            }
        }
        // payload has tag byte (2 << 3) | 2 = 18. An empty but non-null payload still writes the
        // tag and a zero length, 0x12 0x00.
        if (instance.payloadSpecified)
        {
            string payload = instance.payload;
            if (payload != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(payload, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes fields 1 and 2. A merge into an existing request overwrites only the fields present
    /// in the stream.
    /// </summary>
    private static com.belvora.net.proto.GPCombatRequest Read(com.belvora.net.proto.GPCombatRequest instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            string str;
            switch (fieldNumber)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatRequest(), source);
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.battleId = str;
                    }
                    instance.battleIdSpecified = true;
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatRequest(), source);
                    }
                    // A null string leaves any earlier payload in place, yet payloadSpecified
                    // below is still set to true.
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.payload = str;
                    }
                    instance.payloadSpecified = true;
                    continue;
                }
            }
            // Any field number other than 1 or 2 reaches this point and is stored as extension
            // data on the request.
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatRequest(), source);
            }
            source.AppendExtensionData(instance);
        }
        // An empty combat request body still produces an object, with both flags false.
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatRequest(), source);
        }
        return instance;
    }
}
