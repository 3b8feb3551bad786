  /*
   * Reads and writes several combat messages in protobuf wire format through hand-unrolled methods
   * on a protobuf-net TypeModel. Each Write rejects any type but the exact one, writes every
   * flagged field as header plus value in rising number order, then appends unknown fields kept
   * from a read. Each Read loops until ReadFieldHeader returns 0. It creates and registers the
   * object on the first field when none was passed in, stores each value with its flag, and sends
   * unmatched numbers to extension data. Nested messages and list items go through StartSubItem,
   * the Read overload for their type, and EndSubItem. Each Write and Read pair must agree on
   * numbers and wire types.
   */
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  public sealed partial class CalvoLio : TypeModel {
    /// <summary>
    /// Reads one BattleState. When instance is given, fields are merged into it; otherwise an
    /// object is made the first time it is needed. A field number seen twice overwrites a scalar
    /// and adds to a list.
    /// </summary>
    private static game.combat.comms.BattleState Read(game.combat.comms.BattleState instance, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
      // ReadFieldHeader has just set FieldNumber and the wire type; each branch must consume
      // exactly that field's value before the next header is read.
      if(source.FieldNumber == 1) {
        // NoteObject records the new object with the reader right away, before any nested read can
        // refer to it.
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // A scalar field can appear more than once; the last value read is the one kept.
        instance.time = source.ReadUInt32();
        // The flag is set even when the value read is 0, so a sent 0 stays distinct from an absent
        // field.
        instance.timeSpecified = true;
        // continue goes back for the next header; falling through would reach the extension step
        // at the end of the loop, which would read the following bytes again as a value for this
        // field.
        continue;
      }
      if(source.FieldNumber == 2) {
        // Every branch repeats the lazy creation, since whichever field arrives first must make
        // the object.
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        instance.isfullstate = source.ReadBoolean();
        instance.isfullstateSpecified = true;
        continue;
      }
      if(source.FieldNumber == 3) {
        // The list is repeated, not packed: each element comes with its own field 3 header.
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // Items are appended to the list already on the instance, so a merge adds to the items
        // already there rather than replacing them.
        List<game.combat.comms.PlayerState> playerstates = instance.playerstates;
        // When the property is null, a new list is made here but never set back on the instance,
        // so those items are lost.
        if(playerstates == null) playerstates = new List<game.combat.comms.PlayerState>();
        // Stores the field number so the loop below keeps reading while the next header repeats
        // the same field.
        int fieldNumber = source.FieldNumber;
        // Each item is a length-prefixed message; StartSubItem and EndSubItem bound the reading to
        // that length.
        do { SubItemToken subToken = ProtoReader.StartSubItem(source);
        // Each item is read as a new object, not merged into an earlier one.
        game.combat.comms.PlayerState newValue = Read((game.combat.comms.PlayerState) null, source);
        // EndSubItem throws if the item was not read up to its exact end, then restores the outer
        // message's limit.
        ProtoReader.EndSubItem(subToken, source);
        // TryReadFieldHeader moves on only if the next field matches; otherwise the outer loop
        // sees that header.
        playerstates.Add(newValue); } while (source.TryReadFieldHeader(fieldNumber));
        // The do/while has already taken every consecutive field 3, so continue fetches a header
        // that is some other number or the end.
        continue;
      }
      if(source.FieldNumber == 4) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // countdownTime, battleTime and battleDuration, fields 4 to 6, are unsigned varints read
        // the same way as time.
        instance.countdownTime = source.ReadUInt32();
        instance.countdownTimeSpecified = true;
        continue;
      }
      if(source.FieldNumber == 5) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        instance.battleTime = source.ReadUInt32();
        instance.battleTimeSpecified = true;
        continue;
      }
      if(source.FieldNumber == 6) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        instance.battleDuration = source.ReadUInt32();
        instance.battleDurationSpecified = true;
        continue;
      }
      if(source.FieldNumber == 7) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // ReadSingle decodes a float from the fixed-width bytes after the header, four of them for
        // Fixed32.
        instance.shipsWeightedAverageX = source.ReadSingle();
        instance.shipsWeightedAverageXSpecified = true;
        continue;
      }
      if(source.FieldNumber == 8) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // Each coordinate has its own flag, so a message can carry X at field 7 without Y at field
        // 8.
        instance.shipsWeightedAverageY = source.ReadSingle();
        instance.shipsWeightedAverageYSpecified = true;
        continue;
      }
      if(source.FieldNumber == 9) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        instance.escapeRadius = source.ReadSingle();
        instance.escapeRadiusSpecified = true;
        continue;
      }
      if(source.FieldNumber == 10) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // mapId is signed, so a negative id arrives as a ten-byte varint and ReadInt32 turns it
        // back into the negative value, e.g. -1.
        instance.mapId = source.ReadInt32();
        instance.mapIdSpecified = true;
        continue;
      }
      // Numbers 11, 16 and 19 have no branch, so they fall through to the extension step at the
      // end of the loop.
      if(source.FieldNumber == 12) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // A null string leaves the old battleLog as it is, but the flag is still set.
        string newString = source.ReadString();
        if(newString != null) instance.battleLog = newString;
        instance.battleLogSpecified = true;
        continue;
      }
      if(source.FieldNumber == 13) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
      // A nested message already present is passed into Read, so a second copy of field 13 merges
      // into the first.
      game.combat.comms.PingPong pingResponse = instance.pingResponse;
      // The token has to go back to EndSubItem in the same nesting order; without that call the
      // reader would stay limited to this item's end.
      SubItemToken subToken = ProtoReader.StartSubItem(source);
      // Overload resolution on the variable's type picks the reader for PingPong, which is given
      // the existing object or null.
      pingResponse = Read(pingResponse, source);
      ProtoReader.EndSubItem(subToken, source);
        // The null check keeps an existing object; Read returns non-null once it has been given an
        // object.
        if(pingResponse != null) instance.pingResponse = pingResponse;
        continue;
      }
      if(source.FieldNumber == 14) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
      // battleConnection, field 14, is merged the same way as pingResponse, so a repeat adds to
      // the object already held.
      game.combat.comms.BattleConnection battleConnection = instance.battleConnection;
      SubItemToken subToken = ProtoReader.StartSubItem(source);
      battleConnection = Read(battleConnection, source);
      ProtoReader.EndSubItem(subToken, source);
        if(battleConnection != null) instance.battleConnection = battleConnection;
        continue;
      }
      if(source.FieldNumber == 15) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // Spectator states follow the player-state list pattern, each item read fresh and
        // appended.
        List<game.combat.comms.SpectatorState> spectatorstates = instance.spectatorstates;
        if(spectatorstates == null) spectatorstates = new List<game.combat.comms.SpectatorState>();
        int fieldNumber = source.FieldNumber;
        do { SubItemToken subToken = ProtoReader.StartSubItem(source);
        game.combat.comms.SpectatorState newValue = Read((game.combat.comms.SpectatorState) null, source);
        ProtoReader.EndSubItem(subToken, source);
        // When the instance already has a list, a second run of field 15 after some other field
        // comes back here and is appended after the first run.
        spectatorstates.Add(newValue); } while (source.TryReadFieldHeader(fieldNumber));
        continue;
      }
      if(source.FieldNumber == 17) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // version, field 17, is a plain unsigned varint; nothing here compares it against any
        // expected value.
        instance.version = source.ReadUInt32();
        instance.versionSpecified = true;
        continue;
      }
      if(source.FieldNumber == 18) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        instance.battleRadius = source.ReadSingle();
        instance.battleRadiusSpecified = true;
        continue;
      }
      if(source.FieldNumber == 20) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // clouds, field 20, and obstacles, field 21, are read as lists of Polygon2DState and
        // ObstacleState items in the same loop shape.
        List<game.combat.comms.Polygon2DState> clouds = instance.clouds;
        if(clouds == null) clouds = new List<game.combat.comms.Polygon2DState>();
        int fieldNumber = source.FieldNumber;
        do { SubItemToken subToken = ProtoReader.StartSubItem(source);
        game.combat.comms.Polygon2DState newValue = Read((game.combat.comms.Polygon2DState) null, source);
        ProtoReader.EndSubItem(subToken, source);
        clouds.Add(newValue); } while (source.TryReadFieldHeader(fieldNumber));
        continue;
      }
      if(source.FieldNumber == 21) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        List<game.combat.comms.ObstacleState> obstacles = instance.obstacles;
        if(obstacles == null) obstacles = new List<game.combat.comms.ObstacleState>();
        int fieldNumber = source.FieldNumber;
        do { SubItemToken subToken = ProtoReader.StartSubItem(source);
        game.combat.comms.ObstacleState newValue = Read((game.combat.comms.ObstacleState) null, source);
        ProtoReader.EndSubItem(subToken, source);
        obstacles.Add(newValue); } while (source.TryReadFieldHeader(fieldNumber));
        continue;
      }
      if(source.FieldNumber == 22) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
      // udp, field 22, is a nested UDPhandshake merged into any existing one, as pingResponse is.
      game.combat.comms.UDPhandshake udp = instance.udp;
      SubItemToken subToken = ProtoReader.StartSubItem(source);
      udp = Read(udp, source);
      ProtoReader.EndSubItem(subToken, source);
        if(udp != null) instance.udp = udp;
        continue;
      }
      if(source.FieldNumber == 23) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // frameNum is signed and read with ReadInt32, so a negative frame number comes back
        // intact.
        instance.frameNum = source.ReadInt32();
        instance.frameNumSpecified = true;
        continue;
      }
      if(source.FieldNumber == 24) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        instance.serverTime = source.ReadUInt32();
        instance.serverTimeSpecified = true;
        continue;
      }
      if(source.FieldNumber == 25) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // Fields 25 to 29 are booleans, each with its own flag, so a sent false and no value at
        // all stay distinct.
        instance.battleEnd = source.ReadBoolean();
        instance.battleEndSpecified = true;
        continue;
      }
      if(source.FieldNumber == 26) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        instance.battleLeave = source.ReadBoolean();
        instance.battleLeaveSpecified = true;
        continue;
      }
      if(source.FieldNumber == 27) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        instance.isFvF = source.ReadBoolean();
        instance.isFvFSpecified = true;
        continue;
      }
      if(source.FieldNumber == 28) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        instance.isFvB = source.ReadBoolean();
        instance.isFvBSpecified = true;
        continue;
      }
      if(source.FieldNumber == 29) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        instance.isBaseEncounter = source.ReadBoolean();
        instance.isBaseEncounterSpecified = true;
        continue;
      }
        // Any field number not handled above is kept as raw extension data on the instance.
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source);}
        // AppendExtensionData copies the field's key and raw value into the instance's extension
        // store and moves the reader past it, so the loop can go on.
        source.AppendExtensionData(instance);
      }
        // An empty message still gives back an instance, never null.
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

    /// <summary>
    /// Writes a BeamState field by field; the Read below takes the same numbers and wire types, so
    /// the two must change together.
    /// </summary>
    private static void Write(game.combat.comms.BeamState instance, ProtoWriter dest) { 
    // Only the exact type is accepted; a subclass throws and is not written as the base type.
    System.Type type = instance.GetType();
    if (type != typeof(game.combat.comms.BeamState)) {
    TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.BeamState), type);
    }
      // Fields are written in ascending number order, and only those whose flag is set.
      if (instance.idSpecified) {
      uint id = instance.id;
      // The header is the field number shifted left by three, ORed with the wire type: field 1
      // Variant gives 8, one byte. Every number here up to 15 fits in one byte, e.g. (15 << 3) | 2
      // = 122.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      // WriteUInt32 emits a varint of seven bits per byte, so an id of 300 becomes the two bytes
      // 0xAC 0x02.
      ProtoWriter.WriteUInt32(id, dest);}
      if (instance.activeSpecified) {
      bool active = instance.active;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(active, dest);}
      if (instance.targetIdSpecified) {
      uint targetId = instance.targetId;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(targetId, dest);}
      if (instance.firePosXSpecified) {
      float firePosX = instance.firePosX;
      // A Fixed32 header makes WriteSingle write the float as exactly four bytes, whatever its
      // value.
      ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(firePosX, dest);}
      if (instance.firePosYSpecified) {
      float firePosY = instance.firePosY;
      ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(firePosY, dest);}
      if (instance.targetShieldedSpecified) {
      bool targetShielded = instance.targetShielded;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      // A bool is a varint 0 or 1, one byte; false is still written when the flag is set.
      ProtoWriter.WriteBoolean(targetShielded, dest);}
      if (instance.shipVsShipSpecified) {
      bool shipVsShip = instance.shipVsShip;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(shipVsShip, dest);}
      if (instance.targetIsShipSpecified) {
      bool targetIsShip = instance.targetIsShip;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(targetIsShip, dest);}
      if (instance.maxRangeTargetPosSpecified) {
      bool maxRangeTargetPos = instance.maxRangeTargetPos;
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(maxRangeTargetPos, dest);}
      if (instance.maxRangeSpecified) {
      float maxRange = instance.maxRange;
      // No known field uses 10 or 11; maxRange is field 12, whose Fixed32 header is (12 << 3) | 5
      // = 101.
      ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(maxRange, dest);}
      if (instance.ownerIdSpecified) {
      uint ownerId = instance.ownerId;
      ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(ownerId, dest);}
      if (instance.slotIdSpecified) {
      uint slotId = instance.slotId;
      ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(slotId, dest);}
      if (instance.beamtypeSpecified) {
      string beamtype = instance.beamtype;
      // A string flagged as set but null is left out of the output.
      if (beamtype != null) {
      ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
      // WriteString emits the UTF-8 byte length as a varint, then the bytes, so an empty string is
      // a single length byte of 0.
      ProtoWriter.WriteString(beamtype, dest);}
      }
      // Unknown fields kept from an earlier read are written last.
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a BeamState in the same style as the BattleState reader: lazy creation on the first
    /// field, the last value kept for a repeated scalar, and a flag set per field read.
    /// </summary>
    private static game.combat.comms.BeamState Read(game.combat.comms.BeamState instance, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
      if(source.FieldNumber == 1) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        instance.id = source.ReadUInt32();
        // A flag is set only when its field is read, so fields absent from the bytes keep whatever
        // flag and value the given instance had.
        instance.idSpecified = true;
        continue;
      }
      if(source.FieldNumber == 2) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        instance.active = source.ReadBoolean();
        instance.activeSpecified = true;
        continue;
      }
      if(source.FieldNumber == 3) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        instance.targetId = source.ReadUInt32();
        instance.targetIdSpecified = true;
        continue;
      }
      if(source.FieldNumber == 4) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        // firePosX and firePosY, fields 4 and 5, are floats read back from the fixed-width form
        // Write uses.
        instance.firePosX = source.ReadSingle();
        instance.firePosXSpecified = true;
        continue;
      }
      if(source.FieldNumber == 5) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        instance.firePosY = source.ReadSingle();
        instance.firePosYSpecified = true;
        continue;
      }
      if(source.FieldNumber == 6) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        instance.targetShielded = source.ReadBoolean();
        instance.targetShieldedSpecified = true;
        continue;
      }
      if(source.FieldNumber == 7) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        instance.shipVsShip = source.ReadBoolean();
        instance.shipVsShipSpecified = true;
        continue;
      }
      if(source.FieldNumber == 8) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        instance.targetIsShip = source.ReadBoolean();
        instance.targetIsShipSpecified = true;
        continue;
      }
      if(source.FieldNumber == 9) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        instance.maxRangeTargetPos = source.ReadBoolean();
        instance.maxRangeTargetPosSpecified = true;
        continue;
      }
      if(source.FieldNumber == 12) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        instance.maxRange = source.ReadSingle();
        instance.maxRangeSpecified = true;
        continue;
      }
      if(source.FieldNumber == 13) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        // ownerId and slotId are unsigned varints like id, so values under 128 take one byte.
        instance.ownerId = source.ReadUInt32();
        instance.ownerIdSpecified = true;
        continue;
      }
      if(source.FieldNumber == 14) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        instance.slotId = source.ReadUInt32();
        instance.slotIdSpecified = true;
        continue;
      }
      if(source.FieldNumber == 15) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        // An empty string is not null, so it still replaces the old beamtype.
        string newString = source.ReadString();
        if(newString != null) instance.beamtype = newString;
        instance.beamtypeSpecified = true;
        continue;
      }
        // Unknown numbers, such as 10 and 11, are kept here.
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source);}
        // Data under 10 or 11 from another writer is stored here and appended by Write after field
        // 15.
        source.AppendExtensionData(instance);
      }
        // A BeamState with no fields comes back as an object with all flags false.
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

    /// <summary>
    /// Writes a BuffSwitch: iconId as field 1, a length-prefixed string, then on as field 2, a
    /// varint bool, then any kept unknown fields.
    /// </summary>
    private static void Write(game.combat.comms.BuffSwitch instance, ProtoWriter dest) { 
    System.Type type = instance.GetType();
    if (type != typeof(game.combat.comms.BuffSwitch)) {
    TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.BuffSwitch), type);
    }
      if (instance.iconIdSpecified) {
      string iconId = instance.iconId;
      // A null iconId is skipped even when flagged as set.
      if (iconId != null) {
      // Header (1 << 3) | 2 = 10 marks a length-prefixed value, so an iconId of two ASCII letters
      // becomes 0x0A, 0x02, then the two letters.
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(iconId, dest);}
      }
      if (instance.onSpecified) {
      // With on set to true, field 2 is the two bytes 0x10 0x01.
      bool on = instance.on;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(on, dest);}
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fields 1 and 2 of a BuffSwitch; any other number goes to extension data, so a later
    /// Write emits it after on.
    /// </summary>
    private static game.combat.comms.BuffSwitch Read(game.combat.comms.BuffSwitch instance, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
      if(source.FieldNumber == 1) {
        if(instance == null) { instance = new game.combat.comms.BuffSwitch(); ProtoReader.NoteObject(instance, source); }
        string newString = source.ReadString();
        // A null string read keeps the old iconId; the flag is still set to true.
        if(newString != null) instance.iconId = newString;
        instance.iconIdSpecified = true;
        continue;
      }
      if(source.FieldNumber == 2) {
        if(instance == null) { instance = new game.combat.comms.BuffSwitch(); ProtoReader.NoteObject(instance, source); }
        instance.on = source.ReadBoolean();
        instance.onSpecified = true;
        continue;
      }
        if(instance == null) { instance = new game.combat.comms.BuffSwitch(); ProtoReader.NoteObject(instance, source);}
        // Fields other than 1 and 2 are stored so that Write can emit them again.
        source.AppendExtensionData(instance);
      }
        // An empty BuffSwitch reads as an object with iconIdSpecified and onSpecified both false.
        if(instance == null) { instance = new game.combat.comms.BuffSwitch(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

    /// <summary>
    /// Writes an AIMode, whose only known field is mode under number 2; a mode of 5 would be the
    /// bytes 0x10 0x05.
    /// </summary>
    private static void Write(game.combat.comms.client.AIMode instance, ProtoWriter dest) { 
    System.Type type = instance.GetType();
    if (type != typeof(game.combat.comms.client.AIMode)) {
    TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.AIMode), type);
    }
      // Only field 2 is written; AIMode never uses field 1.
      if (instance.modeSpecified) {
      uint mode = instance.mode;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(mode, dest);}
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static game.combat.comms.client.AIMode Read(game.combat.comms.client.AIMode instance, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
      if(source.FieldNumber == 2) {
        if(instance == null) { instance = new game.combat.comms.client.AIMode(); ProtoReader.NoteObject(instance, source); }
        instance.mode = source.ReadUInt32();
        // A mode of 0 read from the wire still sets modeSpecified, so Write sends it out again.
        instance.modeSpecified = true;
        continue;
      }
        // Any field other than 2 is kept as extension data.
        if(instance == null) { instance = new game.combat.comms.client.AIMode(); ProtoReader.NoteObject(instance, source);}
        // Write appends this stored data after field 2, so a field 1 read here comes back out
        // after mode.
        source.AppendExtensionData(instance);
      }
        if(instance == null) { instance = new game.combat.comms.client.AIMode(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

    private static void Write(game.combat.comms.client.Attack instance, ProtoWriter dest) { 
    System.Type type = instance.GetType();
    if (type != typeof(game.combat.comms.client.Attack)) {
    TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.Attack), type);
    }
      // A negative target is written as a ten-byte varint by WriteInt32.
      if (instance.targetSpecified) {
      int target = instance.target;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(target, dest);}
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static game.combat.comms.client.Attack Read(game.combat.comms.client.Attack instance, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
      if(source.FieldNumber == 1) {
        if(instance == null) { instance = new game.combat.comms.client.Attack(); ProtoReader.NoteObject(instance, source); }
        // ReadInt32 reverses the ten-byte form, so a target of -1 written by Write reads back as
        // -1.
        instance.target = source.ReadInt32();
        instance.targetSpecified = true;
        continue;
      }
        if(instance == null) { instance = new game.combat.comms.client.Attack(); ProtoReader.NoteObject(instance, source);}
        source.AppendExtensionData(instance);
      }
        // An empty Attack reads as an object with targetSpecified false.
        if(instance == null) { instance = new game.combat.comms.client.Attack(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

    /// <summary>
    /// CancelAction has no known fields; only its extension data is written, so a new instance
    /// writes nothing.
    /// </summary>
    private static void Write(game.combat.comms.client.CancelAction instance, ProtoWriter dest) { 
    // The exact-type check runs even though nothing else is written, so a subclass still throws.
    System.Type type = instance.GetType();
    if (type != typeof(game.combat.comms.client.CancelAction)) {
    TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.CancelAction), type);
    }
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Every field read becomes extension data; the message carries meaning only by being present.
    /// </summary>
    private static game.combat.comms.client.CancelAction Read(game.combat.comms.client.CancelAction instance, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
        if(instance == null) { instance = new game.combat.comms.client.CancelAction(); ProtoReader.NoteObject(instance, source);}
        // Whatever fields arrive, under any number, are kept in the extension store, and Write
        // emits them back.
        source.AppendExtensionData(instance);
      }
        // An empty message still yields an instance, so a caller can always tell the command
        // arrived.
        if(instance == null) { instance = new game.combat.comms.client.CancelAction(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

    /// <summary>
    /// Writes a ClientReady whose one known field, userId, is a signed int under number 1.
    /// </summary>
    private static void Write(game.combat.comms.client.ClientReady instance, ProtoWriter dest) { 
    System.Type type = instance.GetType();
    if (type != typeof(game.combat.comms.client.ClientReady)) {
    TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.ClientReady), type);
    }
      // userId is written only when its flag is set, so a ready message may hold no user id.
      if (instance.userIdSpecified) {
      int userId = instance.userId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      // A userId of 42 is written as the header byte 0x08, then the one byte 0x2A; a negative id
      // takes ten bytes.
      ProtoWriter.WriteInt32(userId, dest);}
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static game.combat.comms.client.ClientReady Read(game.combat.comms.client.ClientReady instance, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
      if(source.FieldNumber == 1) {
        if(instance == null) { instance = new game.combat.comms.client.ClientReady(); ProtoReader.NoteObject(instance, source); }
        instance.userId = source.ReadInt32();
        // A userId read as 0 is still marked as set, so Write sends it back out.
        instance.userIdSpecified = true;
        continue;
      }
        // Fields other than 1 are kept as extension data.
        if(instance == null) { instance = new game.combat.comms.client.ClientReady(); ProtoReader.NoteObject(instance, source);}
        source.AppendExtensionData(instance);
      }
        // A ClientReady with no fields still reads as an object with userIdSpecified false.
        if(instance == null) { instance = new game.combat.comms.client.ClientReady(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

  }
