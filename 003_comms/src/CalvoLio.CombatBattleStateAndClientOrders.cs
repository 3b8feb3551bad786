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
      if(source.FieldNumber == 1) {
        // NoteObject records the new object with the reader right away, before any nested read can
        // refer to it.
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // A scalar field can appear more than once; the last value read is the one kept.
        instance.time = source.ReadUInt32();
        instance.timeSpecified = true;
        continue;
      }
      if(source.FieldNumber == 2) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        instance.isfullstate = source.ReadBoolean();
        instance.isfullstateSpecified = true;
        continue;
      }
      if(source.FieldNumber == 3) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        // Items are appended to the list already on the instance, so a merge adds to the items
        // already there rather than replacing them.
        List<game.combat.comms.PlayerState> subValue3 = instance.playerstates;
        // When the property is null, a new list is made here but never set back on the instance,
        // so those items are lost.
        if(subValue3 == null) subValue3 = new List<game.combat.comms.PlayerState>();
        // Stores the field number so the loop below keeps reading while the next header repeats
        // the same field.
        int num = source.FieldNumber;
        // Each item is a length-prefixed message; StartSubItem and EndSubItem bound the reading to
        // that length.
        do { SubItemToken subToken = ProtoReader.StartSubItem(source);
        // Each item is read as a new object, not merged into an earlier one.
        game.combat.comms.PlayerState newValue = Read((game.combat.comms.PlayerState) null, source);
        ProtoReader.EndSubItem(subToken, source);
        // TryReadFieldHeader moves on only if the next field matches; otherwise the outer loop
        // sees that header.
        subValue3.Add(newValue); } while (source.TryReadFieldHeader(num));
        continue;
      }
      if(source.FieldNumber == 4) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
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
        instance.shipsWeightedAverageX = source.ReadSingle();
        instance.shipsWeightedAverageXSpecified = true;
        continue;
      }
      if(source.FieldNumber == 8) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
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
        instance.mapId = source.ReadInt32();
        instance.mapIdSpecified = true;
        continue;
      }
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
      game.combat.comms.PingPong newVal = instance.pingResponse;
      SubItemToken subToken = ProtoReader.StartSubItem(source);
      game.combat.comms.PingPong subValue14 = Read(newVal, source);
      ProtoReader.EndSubItem(subToken, source);
      newVal = subValue14;
        // The null check keeps an existing object; Read returns non-null once it has been given an
        // object.
        if(newVal != null) instance.pingResponse = newVal;
        continue;
      }
      if(source.FieldNumber == 14) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
      game.combat.comms.BattleConnection newVal = instance.battleConnection;
      SubItemToken subToken = ProtoReader.StartSubItem(source);
      game.combat.comms.BattleConnection subValue15 = Read(newVal, source);
      ProtoReader.EndSubItem(subToken, source);
      newVal = subValue15;
        if(newVal != null) instance.battleConnection = newVal;
        continue;
      }
      if(source.FieldNumber == 15) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        List<game.combat.comms.SpectatorState> subValue15 = instance.spectatorstates;
        if(subValue15 == null) subValue15 = new List<game.combat.comms.SpectatorState>();
        int num = source.FieldNumber;
        do { SubItemToken subToken = ProtoReader.StartSubItem(source);
        game.combat.comms.SpectatorState newValue = Read((game.combat.comms.SpectatorState) null, source);
        ProtoReader.EndSubItem(subToken, source);
        subValue15.Add(newValue); } while (source.TryReadFieldHeader(num));
        continue;
      }
      if(source.FieldNumber == 17) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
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
        List<game.combat.comms.Polygon2DState> subValue20 = instance.clouds;
        if(subValue20 == null) subValue20 = new List<game.combat.comms.Polygon2DState>();
        int num = source.FieldNumber;
        do { SubItemToken subToken = ProtoReader.StartSubItem(source);
        game.combat.comms.Polygon2DState newValue = Read((game.combat.comms.Polygon2DState) null, source);
        ProtoReader.EndSubItem(subToken, source);
        subValue20.Add(newValue); } while (source.TryReadFieldHeader(num));
        continue;
      }
      if(source.FieldNumber == 21) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
        List<game.combat.comms.ObstacleState> subValue21 = instance.obstacles;
        if(subValue21 == null) subValue21 = new List<game.combat.comms.ObstacleState>();
        int num = source.FieldNumber;
        do { SubItemToken subToken = ProtoReader.StartSubItem(source);
        game.combat.comms.ObstacleState newValue = Read((game.combat.comms.ObstacleState) null, source);
        ProtoReader.EndSubItem(subToken, source);
        subValue21.Add(newValue); } while (source.TryReadFieldHeader(num));
        continue;
      }
      if(source.FieldNumber == 22) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
      game.combat.comms.UDPhandshake newVal = instance.udp;
      SubItemToken subToken = ProtoReader.StartSubItem(source);
      game.combat.comms.UDPhandshake subValue21 = Read(newVal, source);
      ProtoReader.EndSubItem(subToken, source);
      newVal = subValue21;
        if(newVal != null) instance.udp = newVal;
        continue;
      }
      if(source.FieldNumber == 23) {
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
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
        source.AppendExtensionData(instance);
      }
        // An empty message still gives back an instance, never null.
        if(instance == null) { instance = new game.combat.comms.BattleState(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

    private static void Write(game.combat.comms.BeamState instance, ProtoWriter dest) { 
    // Only the exact type is accepted; a subclass throws and is not written as the base type.
    System.Type type = instance.GetType();
    if (type != typeof(game.combat.comms.BeamState)) {
    TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.BeamState), type);
    }
      // Fields are written in ascending number order, and only those whose flag is set.
      if (instance.idSpecified) {
      uint subValue1 = instance.id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(subValue1, dest);}
      if (instance.activeSpecified) {
      bool subValue2 = instance.active;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(subValue2, dest);}
      if (instance.targetIdSpecified) {
      uint subValue3 = instance.targetId;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(subValue3, dest);}
      if (instance.firePosXSpecified) {
      float subValue4 = instance.firePosX;
      ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(subValue4, dest);}
      if (instance.firePosYSpecified) {
      float subValue5 = instance.firePosY;
      ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(subValue5, dest);}
      if (instance.targetShieldedSpecified) {
      bool subValue6 = instance.targetShielded;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(subValue6, dest);}
      if (instance.shipVsShipSpecified) {
      bool subValue7 = instance.shipVsShip;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(subValue7, dest);}
      if (instance.targetIsShipSpecified) {
      bool subValue8 = instance.targetIsShip;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(subValue8, dest);}
      if (instance.maxRangeTargetPosSpecified) {
      bool subValue9 = instance.maxRangeTargetPos;
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(subValue9, dest);}
      if (instance.maxRangeSpecified) {
      float subValue12 = instance.maxRange;
      ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(subValue12, dest);}
      if (instance.ownerIdSpecified) {
      uint subValue13 = instance.ownerId;
      ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(subValue13, dest);}
      if (instance.slotIdSpecified) {
      uint subValue14 = instance.slotId;
      ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(subValue14, dest);}
      if (instance.beamtypeSpecified) {
      string subValue15 = instance.beamtype;
      // A string flagged as set but null is left out of the output.
      if (subValue15 != null) {
      ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
      ProtoWriter.WriteString(subValue15, dest);}
      }
      // Unknown fields kept from an earlier read are written last.
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static game.combat.comms.BeamState Read(game.combat.comms.BeamState instance, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
      if(source.FieldNumber == 1) {
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
        instance.id = source.ReadUInt32();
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
        string newString = source.ReadString();
        if(newString != null) instance.beamtype = newString;
        instance.beamtypeSpecified = true;
        continue;
      }
        // Unknown numbers, such as 10 and 11, are kept here.
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source);}
        source.AppendExtensionData(instance);
      }
        // A BeamState with no fields comes back as an object with all flags false.
        if(instance == null) { instance = new game.combat.comms.BeamState(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

    private static void Write(game.combat.comms.BuffSwitch instance, ProtoWriter dest) { 
    System.Type type = instance.GetType();
    if (type != typeof(game.combat.comms.BuffSwitch)) {
    TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.BuffSwitch), type);
    }
      if (instance.iconIdSpecified) {
      string subValue1 = instance.iconId;
      // A null iconId is skipped even when flagged as set.
      if (subValue1 != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(subValue1, dest);}
      }
      if (instance.onSpecified) {
      bool subValue2 = instance.on;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(subValue2, dest);}
      ProtoWriter.AppendExtensionData(instance, dest);
    }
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
        source.AppendExtensionData(instance);
      }
        if(instance == null) { instance = new game.combat.comms.BuffSwitch(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

    private static void Write(game.combat.comms.client.AIMode instance, ProtoWriter dest) { 
    System.Type type = instance.GetType();
    if (type != typeof(game.combat.comms.client.AIMode)) {
    TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.AIMode), type);
    }
      // Only field 2 is written; AIMode never uses field 1.
      if (instance.modeSpecified) {
      uint subValue2 = instance.mode;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(subValue2, dest);}
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static game.combat.comms.client.AIMode Read(game.combat.comms.client.AIMode instance, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
      if(source.FieldNumber == 2) {
        if(instance == null) { instance = new game.combat.comms.client.AIMode(); ProtoReader.NoteObject(instance, source); }
        instance.mode = source.ReadUInt32();
        instance.modeSpecified = true;
        continue;
      }
        // Any field other than 2 is kept as extension data.
        if(instance == null) { instance = new game.combat.comms.client.AIMode(); ProtoReader.NoteObject(instance, source);}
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
      int subValue1 = instance.target;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(subValue1, dest);}
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static game.combat.comms.client.Attack Read(game.combat.comms.client.Attack instance, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
      if(source.FieldNumber == 1) {
        if(instance == null) { instance = new game.combat.comms.client.Attack(); ProtoReader.NoteObject(instance, source); }
        instance.target = source.ReadInt32();
        instance.targetSpecified = true;
        continue;
      }
        if(instance == null) { instance = new game.combat.comms.client.Attack(); ProtoReader.NoteObject(instance, source);}
        source.AppendExtensionData(instance);
      }
        if(instance == null) { instance = new game.combat.comms.client.Attack(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

    /// <summary>
    /// CancelAction has no known fields; only its extension data is written, so a new instance
    /// writes nothing.
    /// </summary>
    private static void Write(game.combat.comms.client.CancelAction instance, ProtoWriter dest) { 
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
        source.AppendExtensionData(instance);
      }
        // An empty message still yields an instance, so a caller can always tell the command
        // arrived.
        if(instance == null) { instance = new game.combat.comms.client.CancelAction(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

    private static void Write(game.combat.comms.client.ClientReady instance, ProtoWriter dest) { 
    System.Type type = instance.GetType();
    if (type != typeof(game.combat.comms.client.ClientReady)) {
    TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.ClientReady), type);
    }
      // userId is written only when its flag is set, so a ready message may hold no user id.
      if (instance.userIdSpecified) {
      int subValue1 = instance.userId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(subValue1, dest);}
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static game.combat.comms.client.ClientReady Read(game.combat.comms.client.ClientReady instance, ProtoReader source) { while(source.ReadFieldHeader() > 0) {
      if(source.FieldNumber == 1) {
        if(instance == null) { instance = new game.combat.comms.client.ClientReady(); ProtoReader.NoteObject(instance, source); }
        instance.userId = source.ReadInt32();
        instance.userIdSpecified = true;
        continue;
      }
        // Fields other than 1 are kept as extension data.
        if(instance == null) { instance = new game.combat.comms.client.ClientReady(); ProtoReader.NoteObject(instance, source);}
        source.AppendExtensionData(instance);
      }
        if(instance == null) { instance = new game.combat.comms.client.ClientReady(); ProtoReader.NoteObject(instance, source); }
      return instance;
    }

  }
