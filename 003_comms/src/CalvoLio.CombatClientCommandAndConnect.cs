/*
 * Converts client combat command messages to and from the protobuf wire format using
 * protobuf-net's ProtoWriter and ProtoReader. The types covered are the Command envelope plus its
 * Connect, DebugDamageFleet and DebugRestart sub-messages. Each Write first checks that the object
 * is exactly the expected type, then emits every present field as a header followed by its value.
 * Nested messages are framed with StartSubItem/EndSubItem, and extension data goes last. Each Read
 * loops over field headers, creates its object only when needed, merges into objects that already
 * exist, and keeps unknown fields as extension data. The field numbers in each Write must match
 * the cases in the paired Read.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
public sealed partial class CalvoLio : TypeModel {
    /// <summary>
    /// Writes a non-null Command by checking field slots 1–9, 14–18 and 70 in ascending order and
    /// skipping each one whose value is null or unflagged. The value must not be null, because
    /// GetType is called on it before anything else.
    /// </summary>
    private static void Write(global::game.combat.comms.client.Command value, ProtoWriter writer) {
        // The check is for the exact type, not assignability: a derived instance would lose its
        // extra members on the wire, so it throws instead of writing only the base fields.
        if (value.GetType() != typeof(global::game.combat.comms.client.Command)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::game.combat.comms.client.Command), value.GetType());
        }
        // One token serves every nested message in turn. Each StartSubItem must be closed by its
        // EndSubItem before the next sub-item opens, or the length framing of the outer message
        // goes wrong.
        SubItemToken token;
        global::game.combat.comms.client.Connect connect = value.connect;
        if (connect != null) {
            // WireType.String marks a length-delimited field. StartSubItem and EndSubItem produce
            // the length prefix around whatever the nested Write emits.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            token = ProtoWriter.StartSubItem(connect, writer);
            Write(connect, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        List<global::game.combat.comms.client.UnitCommand> unitCommands = value.unitCommands;
        if (unitCommands != null) {
            // Each list element becomes its own field-2 entry with its own header and sub-item;
            // the list is not written as a single block. An empty list writes nothing, the same as
            // a null list.
            foreach (global::game.combat.comms.client.UnitCommand unitCommand in unitCommands) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(unitCommand, writer);
                Write(unitCommand, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::game.combat.comms.client.ClientReady clientReady = value.clientReady;
        if (clientReady != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            token = ProtoWriter.StartSubItem(clientReady, writer);
            Write(clientReady, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::game.combat.comms.client.AIMode setAIMode = value.setAIMode;
        if (setAIMode != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            token = ProtoWriter.StartSubItem(setAIMode, writer);
            Write(setAIMode, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::game.combat.comms.client.MaxDamage setMaxDamage = value.setMaxDamage;
        if (setMaxDamage != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            token = ProtoWriter.StartSubItem(setMaxDamage, writer);
            Write(setMaxDamage, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::game.combat.comms.client.DebugStopBattle debugStopBattle = value.debugStopBattle;
        if (debugStopBattle != null) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            token = ProtoWriter.StartSubItem(debugStopBattle, writer);
            Write(debugStopBattle, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::game.combat.comms.client.LeaveBattle leaveBattle = value.leaveBattle;
        if (leaveBattle != null) {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            token = ProtoWriter.StartSubItem(leaveBattle, writer);
            Write(leaveBattle, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::game.combat.comms.MapMarker mapMarker = value.mapMarker;
        if (mapMarker != null) {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            token = ProtoWriter.StartSubItem(mapMarker, writer);
            Write(mapMarker, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::game.combat.comms.client.DebugDamageFleet debugDamageFleet = value.debugDamageFleet;
        if (debugDamageFleet != null) {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            token = ProtoWriter.StartSubItem(debugDamageFleet, writer);
            Write(debugDamageFleet, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::game.combat.comms.client.DebugRestart debugRestartCommand = value.debugRestartCommand;
        if (debugRestartCommand != null) {
            // The field numbers skip from 9 to 14 and then to 70. These numbers are the wire
            // identifiers, so changing one breaks the match with the Read case and with any peer
            // using the same numbering.
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            token = ProtoWriter.StartSubItem(debugRestartCommand, writer);
            Write(debugRestartCommand, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::game.combat.comms.PingPong pingCommand = value.pingCommand;
        if (pingCommand != null) {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            token = ProtoWriter.StartSubItem(pingCommand, writer);
            Write(pingCommand, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Bools cannot be null, so a Specified flag records whether the field is present. A false
        // value with the flag set is still written explicitly, and an unset flag writes nothing
        // even when the value is true.
        if (value.syncSpeedSpecified) {
            bool syncSpeed = value.syncSpeed;
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(syncSpeed, writer);
        }
        if (value.syncRotSpeedSpecified) {
            bool syncRotSpeed = value.syncRotSpeed;
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(syncRotSpeed, writer);
        }
        global::game.combat.comms.client.UDPhandshakeResponse udpResponse = value.udpResponse;
        if (udpResponse != null) {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            token = ProtoWriter.StartSubItem(udpResponse, writer);
            Write(udpResponse, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        global::game.combat.comms.client.Tutorial tutorial = value.tutorial;
        if (tutorial != null) {
            ProtoWriter.WriteFieldHeader(70, WireType.String, writer);
            token = ProtoWriter.StartSubItem(tutorial, writer);
            Write(tutorial, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Writes back any unknown fields captured by AppendExtensionData during Read, so fields
        // this code has no case for pass through a read-then-write cycle.
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Returns the passed instance filled in, or a new Command if null was passed. Fields found in
    /// the stream overwrite or merge into what the instance already holds.
    /// </summary>
    private static global::game.combat.comms.client.Command Read(global::game.combat.comms.client.Command value, ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 when the current message or sub-item has no more bytes, which
        // ends the loop; inside a nested Read that means the end of the sub-item, not the end of
        // the stream.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            SubItemToken token;
            if (fieldNumber == 1) {
                // The object is created only when the first field arrives and is registered with
                // the reader through NoteObject. The same lazy step repeats in every branch,
                // because any field may come first.
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                // The existing child is passed down so that a second occurrence of field 1 merges
                // into the same Connect instead of replacing it. For example, one entry setting
                // userId and a later one setting playerName leave both set.
                global::game.combat.comms.client.Connect existingConnect = value.connect;
                token = ProtoReader.StartSubItem(reader);
                global::game.combat.comms.client.Connect connect = Read(existingConnect, reader);
                ProtoReader.EndSubItem(token, reader);
                // The Connect Read shown below returns a new instance rather than null even for an
                // empty sub-item, so in practice this assignment happens on every field-1 entry.
                if (connect != null) {
                    value.connect = connect;
                }
                continue;
            }
            if (fieldNumber == 2) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                List<global::game.combat.comms.client.UnitCommand> unitCommands = value.unitCommands;
                if (unitCommands == null) {
                    unitCommands = new List<global::game.combat.comms.client.UnitCommand>();
                }
                // The current field number is kept so the do-while can read a run of consecutive
                // field-2 entries in one pass. TryReadFieldHeader consumes the next header only
                // when it matches, and otherwise leaves it for the outer loop.
                int repeatedField = reader.FieldNumber;
                do {
                    token = ProtoReader.StartSubItem(reader);
                    // Each element is read with null rather than an existing item, so repeated
                    // entries always add new UnitCommand objects and never merge into earlier
                    // ones.
                    global::game.combat.comms.client.UnitCommand unitCommand = Read((global::game.combat.comms.client.UnitCommand)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    unitCommands.Add(unitCommand);
                } while (reader.TryReadFieldHeader(repeatedField));
                continue;
            }
            if (fieldNumber == 3) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                global::game.combat.comms.client.ClientReady existingClientReady = value.clientReady;
                token = ProtoReader.StartSubItem(reader);
                global::game.combat.comms.client.ClientReady clientReady = Read(existingClientReady, reader);
                ProtoReader.EndSubItem(token, reader);
                if (clientReady != null) {
                    value.clientReady = clientReady;
                }
                continue;
            }
            if (fieldNumber == 4) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                // The field is named setAIMode but has the type AIMode; it goes through the same
                // merge-into-existing-child pattern as field 1.
                global::game.combat.comms.client.AIMode existingAIMode = value.setAIMode;
                token = ProtoReader.StartSubItem(reader);
                global::game.combat.comms.client.AIMode setAIMode = Read(existingAIMode, reader);
                ProtoReader.EndSubItem(token, reader);
                if (setAIMode != null) {
                    value.setAIMode = setAIMode;
                }
                continue;
            }
            if (fieldNumber == 5) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                global::game.combat.comms.client.MaxDamage existingMaxDamage = value.setMaxDamage;
                token = ProtoReader.StartSubItem(reader);
                global::game.combat.comms.client.MaxDamage setMaxDamage = Read(existingMaxDamage, reader);
                ProtoReader.EndSubItem(token, reader);
                if (setMaxDamage != null) {
                    value.setMaxDamage = setMaxDamage;
                }
                continue;
            }
            if (fieldNumber == 6) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                global::game.combat.comms.client.DebugStopBattle existingStopBattle = value.debugStopBattle;
                token = ProtoReader.StartSubItem(reader);
                global::game.combat.comms.client.DebugStopBattle debugStopBattle = Read(existingStopBattle, reader);
                ProtoReader.EndSubItem(token, reader);
                if (debugStopBattle != null) {
                    value.debugStopBattle = debugStopBattle;
                }
                continue;
            }
            if (fieldNumber == 7) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                global::game.combat.comms.client.LeaveBattle existingLeaveBattle = value.leaveBattle;
                token = ProtoReader.StartSubItem(reader);
                global::game.combat.comms.client.LeaveBattle leaveBattle = Read(existingLeaveBattle, reader);
                ProtoReader.EndSubItem(token, reader);
                if (leaveBattle != null) {
                    value.leaveBattle = leaveBattle;
                }
                continue;
            }
            if (fieldNumber == 8) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                global::game.combat.comms.MapMarker existingMapMarker = value.mapMarker;
                token = ProtoReader.StartSubItem(reader);
                global::game.combat.comms.MapMarker mapMarker = Read(existingMapMarker, reader);
                ProtoReader.EndSubItem(token, reader);
                if (mapMarker != null) {
                    value.mapMarker = mapMarker;
                }
                continue;
            }
            if (fieldNumber == 9) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                global::game.combat.comms.client.DebugDamageFleet existingDamageFleet = value.debugDamageFleet;
                token = ProtoReader.StartSubItem(reader);
                global::game.combat.comms.client.DebugDamageFleet debugDamageFleet = Read(existingDamageFleet, reader);
                ProtoReader.EndSubItem(token, reader);
                if (debugDamageFleet != null) {
                    value.debugDamageFleet = debugDamageFleet;
                }
                continue;
            }
            if (fieldNumber == 14) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                global::game.combat.comms.client.DebugRestart existingRestart = value.debugRestartCommand;
                token = ProtoReader.StartSubItem(reader);
                global::game.combat.comms.client.DebugRestart debugRestartCommand = Read(existingRestart, reader);
                ProtoReader.EndSubItem(token, reader);
                if (debugRestartCommand != null) {
                    value.debugRestartCommand = debugRestartCommand;
                }
                continue;
            }
            if (fieldNumber == 15) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                global::game.combat.comms.PingPong existingPing = value.pingCommand;
                token = ProtoReader.StartSubItem(reader);
                global::game.combat.comms.PingPong pingCommand = Read(existingPing, reader);
                ProtoReader.EndSubItem(token, reader);
                if (pingCommand != null) {
                    value.pingCommand = pingCommand;
                }
                continue;
            }
            // Sets both the value and its Specified flag, so a later Write of this object emits
            // field 16 again even when the value read was false.
            if (fieldNumber == 16) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                value.syncSpeed = reader.ReadBoolean();
                value.syncSpeedSpecified = true;
                continue;
            }
            if (fieldNumber == 17) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                value.syncRotSpeed = reader.ReadBoolean();
                value.syncRotSpeedSpecified = true;
                continue;
            }
            if (fieldNumber == 18) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                global::game.combat.comms.client.UDPhandshakeResponse existingUdpResponse = value.udpResponse;
                token = ProtoReader.StartSubItem(reader);
                global::game.combat.comms.client.UDPhandshakeResponse udpResponse = Read(existingUdpResponse, reader);
                ProtoReader.EndSubItem(token, reader);
                if (udpResponse != null) {
                    value.udpResponse = udpResponse;
                }
                continue;
            }
            if (fieldNumber == 70) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Command();
                    ProtoReader.NoteObject(value, reader);
                }
                global::game.combat.comms.client.Tutorial existingTutorial = value.tutorial;
                token = ProtoReader.StartSubItem(reader);
                global::game.combat.comms.client.Tutorial tutorial = Read(existingTutorial, reader);
                ProtoReader.EndSubItem(token, reader);
                if (tutorial != null) {
                    value.tutorial = tutorial;
                }
                continue;
            }
            // Reached for any field number without a case, such as 10 to 13. AppendExtensionData
            // consumes the field's bytes and stores them on the object, which keeps the reader
            // aligned for the next header.
            if (value == null) {
                value = new global::game.combat.comms.client.Command();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        // A message with no fields at all still produces a new instance, so this Read never
        // returns null. A zero-length Command sub-item gives a Command whose children are all null
        // and whose flags are all false.
        if (value == null) {
            value = new global::game.combat.comms.client.Command();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes up to fourteen Connect fields, numbered 1 to 14 in order, each gated by its own
    /// Specified flag. It then appends any extension data kept from an earlier Read.
    /// </summary>
    private static void Write(global::game.combat.comms.client.Connect value, ProtoWriter writer) {
        if (value.GetType() != typeof(global::game.combat.comms.client.Connect)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::game.combat.comms.client.Connect), value.GetType());
        }
        if (value.userIdSpecified) {
            int userId = value.userId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Int32 values use plain varint encoding, not zigzag. A non-negative userId such as
            // 150 takes two bytes, while any negative value is sign-extended and always takes ten
            // bytes.
            ProtoWriter.WriteInt32(userId, writer);
        }
        if (value.battleIdSpecified) {
            string battleId = value.battleId;
            // Strings need both the flag and a non-null value. With the flag set and the string
            // null, nothing is written, so the reader never sees field 2 and leaves
            // battleIdSpecified false.
            if (battleId != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(battleId, writer);
            }
        }
        if (value.battleUIdSpecified) {
            string battleUId = value.battleUId;
            if (battleUId != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(battleUId, writer);
            }
        }
        if (value.isSpectatorSpecified) {
            bool isSpectator = value.isSpectator;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isSpectator, writer);
        }
        if (value.playerNameSpecified) {
            string playerName = value.playerName;
            if (playerName != null) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(playerName, writer);
            }
        }
        if (value.clientVersionSpecified) {
            uint clientVersion = value.clientVersion;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            // Unsigned varint: for example, clientVersion 300 is written as the two bytes 0xAC
            // 0x02, seven bits per byte with the high bit marking continuation.
            ProtoWriter.WriteUInt32(clientVersion, writer);
        }
        if (value.aiModeSpecified) {
            uint aiMode = value.aiMode;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(aiMode, writer);
        }
        if (value.devicePlatformSpecified) {
            uint devicePlatform = value.devicePlatform;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(devicePlatform, writer);
        }
        if (value.enablePvEReplaySpecified) {
            bool enablePvEReplay = value.enablePvEReplay;
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(enablePvEReplay, writer);
        }
        if (value.udp_modeSpecified) {
            // The field name udp_mode is kept as it stands; the local variable name differs from
            // it, but the wire number 10 is what Read matches.
            int udpMode = value.udp_mode;
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(udpMode, writer);
        }
        if (value.testBattleSideSpecified) {
            int testBattleSide = value.testBattleSide;
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(testBattleSide, writer);
        }
        if (value.encounterIdSpecified) {
            string encounterId = value.encounterId;
            if (encounterId != null) {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                ProtoWriter.WriteString(encounterId, writer);
            }
        }
        if (value.fleetBIdSpecified) {
            uint fleetBId = value.fleetBId;
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(fleetBId, writer);
        }
        if (value.mapIdSpecified) {
            int mapId = value.mapId;
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(mapId, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Merges into the passed Connect or into a new one. Each recognized field overwrites its
    /// scalar and sets its flag, so when a field repeats the last value wins: userId sent as 5 and
    /// then 7 ends as 7.
    /// </summary>
    private static global::game.combat.comms.client.Connect Read(global::game.combat.comms.client.Connect value, ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            // One string local serves all string cases; it holds only the value of the field
            // currently being read.
            string text;
            if (fieldNumber == 1) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                value.userId = reader.ReadInt32();
                value.userIdSpecified = true;
                continue;
            }
            if (fieldNumber == 2) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                // When ReadString gives null, the earlier battleId is kept, but the Specified flag
                // is still set to true.
                text = reader.ReadString();
                if (text != null) {
                    value.battleId = text;
                }
                value.battleIdSpecified = true;
                continue;
            }
            if (fieldNumber == 3) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                text = reader.ReadString();
                if (text != null) {
                    value.battleUId = text;
                }
                value.battleUIdSpecified = true;
                continue;
            }
            if (fieldNumber == 4) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                value.isSpectator = reader.ReadBoolean();
                value.isSpectatorSpecified = true;
                continue;
            }
            if (fieldNumber == 5) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                text = reader.ReadString();
                if (text != null) {
                    value.playerName = text;
                }
                value.playerNameSpecified = true;
                continue;
            }
            if (fieldNumber == 6) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                value.clientVersion = reader.ReadUInt32();
                value.clientVersionSpecified = true;
                continue;
            }
            if (fieldNumber == 7) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                value.aiMode = reader.ReadUInt32();
                value.aiModeSpecified = true;
                continue;
            }
            if (fieldNumber == 8) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                value.devicePlatform = reader.ReadUInt32();
                value.devicePlatformSpecified = true;
                continue;
            }
            if (fieldNumber == 9) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                value.enablePvEReplay = reader.ReadBoolean();
                value.enablePvEReplaySpecified = true;
                continue;
            }
            if (fieldNumber == 10) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                value.udp_mode = reader.ReadInt32();
                value.udp_modeSpecified = true;
                continue;
            }
            if (fieldNumber == 11) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                value.testBattleSide = reader.ReadInt32();
                value.testBattleSideSpecified = true;
                continue;
            }
            if (fieldNumber == 12) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                text = reader.ReadString();
                if (text != null) {
                    value.encounterId = text;
                }
                value.encounterIdSpecified = true;
                continue;
            }
            if (fieldNumber == 13) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                value.fleetBId = reader.ReadUInt32();
                value.fleetBIdSpecified = true;
                continue;
            }
            if (fieldNumber == 14) {
                if (value == null) {
                    value = new global::game.combat.comms.client.Connect();
                    ProtoReader.NoteObject(value, reader);
                }
                value.mapId = reader.ReadInt32();
                value.mapIdSpecified = true;
                continue;
            }
            // Unknown Connect fields are kept like those in Command, so this Read and the Write
            // above can pass them through.
            if (value == null) {
                value = new global::game.combat.comms.client.Connect();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        // Like the Command Read, this returns a new, fully unflagged Connect for an empty sub-item
        // instead of null.
        if (value == null) {
            value = new global::game.combat.comms.client.Connect();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// The float is written as Fixed32, which is always four bytes (an IEEE single, little-endian)
    /// whatever the value. The unsigned side is written as a varint, so side 1 takes one byte.
    /// </summary>
    private static void Write(global::game.combat.comms.client.DebugDamageFleet value, ProtoWriter writer) {
        if (value.GetType() != typeof(global::game.combat.comms.client.DebugDamageFleet)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::game.combat.comms.client.DebugDamageFleet), value.GetType());
        }
        if (value.targethealthSpecified) {
            float targetHealth = value.targethealth;
            // Field 1 must use WireType.Fixed32 to match the ReadSingle in the reader. Using
            // Variant here would make the peer read the bytes as a different type.
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(targetHealth, writer);
        }
        if (value.sideSpecified) {
            uint side = value.side;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(side, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Follows the same lazy-create, set-flag and keep-unknown-fields pattern as the larger Read
    /// methods, here with two known fields.
    /// </summary>
    private static global::game.combat.comms.client.DebugDamageFleet Read(global::game.combat.comms.client.DebugDamageFleet value, ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (value == null) {
                    value = new global::game.combat.comms.client.DebugDamageFleet();
                    ProtoReader.NoteObject(value, reader);
                }
                // ReadSingle reads the four Fixed32 bytes back into a float; the flag marks the
                // field as present for a later Write.
                value.targethealth = reader.ReadSingle();
                value.targethealthSpecified = true;
                continue;
            }
            if (fieldNumber == 2) {
                if (value == null) {
                    value = new global::game.combat.comms.client.DebugDamageFleet();
                    ProtoReader.NoteObject(value, reader);
                }
                value.side = reader.ReadUInt32();
                value.sideSpecified = true;
                continue;
            }
            if (value == null) {
                value = new global::game.combat.comms.client.DebugDamageFleet();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null) {
            value = new global::game.combat.comms.client.DebugDamageFleet();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// DebugRestart has no known fields, so only extension data is written. An instance with none
    /// gives an empty sub-item body, and the Command Write still sends field 14 with length zero.
    /// </summary>
    private static void Write(global::game.combat.comms.client.DebugRestart value, ProtoWriter writer) {
        if (value.GetType() != typeof(global::game.combat.comms.client.DebugRestart)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::game.combat.comms.client.DebugRestart), value.GetType());
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// With no known fields, every header is treated as unknown. Only the zero end check matters,
    /// so the field number itself is not kept.
    /// </summary>
    private static global::game.combat.comms.client.DebugRestart Read(global::game.combat.comms.client.DebugRestart value, ProtoReader reader) {
        while (reader.ReadFieldHeader() > 0) {
            if (value == null) {
                value = new global::game.combat.comms.client.DebugRestart();
                ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        // A zero-length body, as written above for an instance with no extension data, reaches
        // this point and still yields a new DebugRestart, so the Command Read stores a non-null
        // debugRestartCommand.
        if (value == null) {
            value = new global::game.combat.comms.client.DebugRestart();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
