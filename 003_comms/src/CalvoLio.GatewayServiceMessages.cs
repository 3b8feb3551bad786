/*
 * Converts a set of gateway message types to and from the protobuf wire format through paired
 * static Write and Read methods on a partial TypeModel subclass. Each Write first rejects any
 * runtime subtype, then emits each field whose Specified flag is set, skipping null strings, and
 * finally calls ProtoWriter.AppendExtensionData with the instance. Each Read loops over field
 * headers until the reader reports none, creates the instance on the first field it meets, and
 * stores each known value together with its Specified flag. Field numbers outside a method's
 * switch are passed to the reader's extension handling. The repeated params strings in
 * GPFrameworkApiMessage are read in runs of consecutive entries.
 */
#pragma warning disable 1591
      public sealed partial class CalvoLio : ProtoBuf.Meta.TypeModel {
              /// <summary>
              /// Writes GPCombatSectorResponse as field 1 (mapId, varint) and field 2 (payload,
              /// length-delimited string), in ascending field order.
              /// </summary>
              private static void Write(com.belvora.net.proto.GPCombatSectorResponse instance, global::ProtoBuf.ProtoWriter dest)
      {
      // The comparison is on exact Type identity, not an is-check, so an instance of any derived
      // class throws before a single byte is written rather than being encoded with only the base
      // fields.
      if((object)instance.GetType()!=(object)typeof(com.belvora.net.proto.GPCombatSectorResponse)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPCombatSectorResponse),instance.GetType());}
      // Only the Specified flag decides whether mapId goes out, not its value: a mapId of 0 with
      // the flag set is still written. Under the protobuf int32 rules a negative value is
      // sign-extended and takes ten bytes.
      if (instance.mapIdSpecified) {int mapId = instance.mapId;global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);global::ProtoBuf.ProtoWriter.WriteInt32(mapId,dest);}
      // A string field needs both its Specified flag and a non-null value to be written; with the
      // flag set but payload null nothing is emitted, so reading the bytes back gives
      // payloadSpecified false.
      if(instance.payloadSpecified){string payload = instance.payload;if(payload != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(payload, dest);}}
      // Runs after all known fields, so any extension data goes out at the end of the message.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
      }
      /// <summary>
      /// When instance is given, only the fields present in the stream are overwritten and absent
      /// fields keep their values. When instance is null, the instance is created on the first
      /// field read.
      /// </summary>
      private static com.belvora.net.proto.GPCombatSectorResponse Read(com.belvora.net.proto.GPCombatSectorResponse instance, global::ProtoBuf.ProtoReader source)
      {
      // ReadFieldHeader returns 0 when the message or stream ends, which ends the loop; field
      // numbers are always positive.
      while(source.ReadFieldHeader() > 0) { switch(source.FieldNumber) {
      case 1:
      // The instance is built lazily and registered with the reader through NoteObject before any
      // field is stored on it.
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatSectorResponse(), source);}
      // The value is read as a protobuf int32 varint, the same encoding the matching Write emits
      // for field 1.
      instance.mapId = source.ReadInt32();
      // The flag is set for every field 1 seen, even one carrying 0, so a zero read from the
      // stream counts as present and Write emits it again.
      instance.mapIdSpecified=true;
      // continue goes straight back to the header loop, skipping the extension-data path below the
      // switch that only unmatched field numbers reach.
      continue;
      case 2:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatSectorResponse(), source);}
      {string payload = source.ReadString();if(payload != null) instance.payload = payload;}
      // The flag is set even when ReadString returned null and payload kept its earlier value.
      instance.payloadSpecified=true;
      continue;
      }
        // Reached only for field numbers the switch does not handle; the instance is created first
        // so the extension call has an object to pass.
        if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatSectorResponse(), source);}
          // The unmatched field is given to the reader's extension handling for this instance, so
          // the loop can go on to the next header.
          source.AppendExtensionData(instance);
        }
      // A message with no fields at all still yields a new instance here, so a null instance
      // passed in never comes back as null.
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatSectorResponse(), source);}
        return instance;
      }
            /// <summary>
            /// Writes GPCombatTestConnection, which has a single field: startTestBattleId as field
            /// 1.
            /// </summary>
            private static void Write(com.belvora.net.proto.GPCombatTestConnection instance, global::ProtoBuf.ProtoWriter dest)
      {
      if((object)instance.GetType()!=(object)typeof(com.belvora.net.proto.GPCombatTestConnection)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPCombatTestConnection),instance.GetType());}
      // WriteUInt32 emits a plain unsigned varint, 7 bits per byte: a value of 300 takes two bytes
      // and no value of this field is ever sign-extended.
      if (instance.startTestBattleIdSpecified) {uint startTestBattleId = instance.startTestBattleId;global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);global::ProtoBuf.ProtoWriter.WriteUInt32(startTestBattleId,dest);}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
      }
      private static com.belvora.net.proto.GPCombatTestConnection Read(com.belvora.net.proto.GPCombatTestConnection instance, global::ProtoBuf.ProtoReader source)
      {
      while(source.ReadFieldHeader() > 0) { switch(source.FieldNumber) {
      case 1:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatTestConnection(), source);}
      // Read back with ReadUInt32, matching the unsigned varint that Write emits for field 1.
      instance.startTestBattleId = source.ReadUInt32();
      instance.startTestBattleIdSpecified=true;
      continue;
      }
        if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatTestConnection(), source);}
          source.AppendExtensionData(instance);
        }
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPCombatTestConnection(), source);}
        return instance;
      }
            /// <summary>
            /// Writes GPFrameworkApiMessage: correlationId (1), endpointId (2), each params entry
            /// (3) and data (4), all as length-delimited strings.
            /// </summary>
            private static void Write(com.belvora.net.proto.GPFrameworkApiMessage instance, global::ProtoBuf.ProtoWriter dest)
      {
      if((object)instance.GetType()!=(object)typeof(com.belvora.net.proto.GPFrameworkApiMessage)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPFrameworkApiMessage),instance.GetType());}
      if(instance.correlationIdSpecified){string correlationId = instance.correlationId;if(correlationId != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(correlationId, dest);}}
      if(instance.endpointIdSpecified){string endpointId = instance.endpointId;if(endpointId != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(endpointId, dest);}}
      // params has no Specified flag; the null check alone decides whether field 3 appears, and a
      // null list and an empty list both produce no field 3 bytes.
      if(instance.@params!= null)
      {
      global::System.Collections.Generic.List<string> parameters = instance.@params;
      // Entries are written unpacked, one header per string, in list order: a list of "a" and "b"
      // becomes two separate field 3 entries.
      foreach (string parameter in parameters)
      {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(parameter, dest);
      }}
      // data is written after every params entry, so field 3 entries always come before field 4 in
      // this writer's output.
      if(instance.dataSpecified){string data = instance.data;if(data != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(data, dest);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
      }
      /// <summary>
      /// Besides the common pattern, case 3 collects params strings, which arrive as separate field
      /// 3 entries rather than one packed block.
      /// </summary>
      private static com.belvora.net.proto.GPFrameworkApiMessage Read(com.belvora.net.proto.GPFrameworkApiMessage instance, global::ProtoBuf.ProtoReader source)
      {
      while(source.ReadFieldHeader() > 0) { switch(source.FieldNumber) {
      case 1:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPFrameworkApiMessage(), source);}
      {string correlationId = source.ReadString();if(correlationId != null) instance.correlationId = correlationId;}
      instance.correlationIdSpecified=true;
      continue;
      case 2:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPFrameworkApiMessage(), source);}
      {string endpointId = source.ReadString();if(endpointId != null) instance.endpointId = endpointId;}
      instance.endpointIdSpecified=true;
      continue;
      case 3:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPFrameworkApiMessage(), source);}
      // When params already holds a list, strings read from the stream are appended after its
      // existing entries rather than replacing them.
      global::System.Collections.Generic.List<string> list = instance.@params;
      if(list == null) list = new System.Collections.Generic.List<string>();
        // The field number is kept so the loop below can keep reading entries of the same field
        // without going through the outer switch.
        int fieldNumber = source.FieldNumber;
        // TryReadFieldHeader consumes the next header only when it carries the same field number;
        // for headers 3, 3, 4 two strings are added, then the loop stops and the outer
        // ReadFieldHeader takes field 4.
        do { list.Add(source.ReadString());
        } while (source.TryReadFieldHeader(fieldNumber));
      // No Specified flag is set for params, because the Write method above decides on the list's
      // null check alone.
      continue;
      case 4:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPFrameworkApiMessage(), source);}
      {string data = source.ReadString();if(data != null) instance.data = data;}
      instance.dataSpecified=true;
      continue;
      }
        if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPFrameworkApiMessage(), source);}
          source.AppendExtensionData(instance);
        }
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPFrameworkApiMessage(), source);}
        return instance;
      }
            /// <summary>
            /// Writes GPFrameworkApiResponse: correlationId (1, string), success (2, bool varint)
            /// and data (3, string).
            /// </summary>
            private static void Write(com.belvora.net.proto.GPFrameworkApiResponse instance, global::ProtoBuf.ProtoWriter dest)
      {
      if((object)instance.GetType()!=(object)typeof(com.belvora.net.proto.GPFrameworkApiResponse)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPFrameworkApiResponse),instance.GetType());}
      if(instance.correlationIdSpecified){string correlationId = instance.correlationId;if(correlationId != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(correlationId, dest);}}
      // WriteBoolean emits a one-byte varint, 1 for true and 0 for false; false is still written
      // whenever successSpecified is set.
      if (instance.successSpecified) {bool success = instance.success;global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);global::ProtoBuf.ProtoWriter.WriteBoolean(success,dest);}
      if(instance.dataSpecified){string data = instance.data;if(data != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(data, dest);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
      }
      private static com.belvora.net.proto.GPFrameworkApiResponse Read(com.belvora.net.proto.GPFrameworkApiResponse instance, global::ProtoBuf.ProtoReader source)
      {
      while(source.ReadFieldHeader() > 0) { switch(source.FieldNumber) {
      case 1:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPFrameworkApiResponse(), source);}
      {string correlationId = source.ReadString();if(correlationId != null) instance.correlationId = correlationId;}
      instance.correlationIdSpecified=true;
      continue;
      case 2:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPFrameworkApiResponse(), source);}
      // Any varint read here is turned into a bool, and the flag below makes even false count as
      // present.
      instance.success = source.ReadBoolean();
      instance.successSpecified=true;
      continue;
      case 3:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPFrameworkApiResponse(), source);}
      {string data = source.ReadString();if(data != null) instance.data = data;}
      instance.dataSpecified=true;
      continue;
      }
        if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPFrameworkApiResponse(), source);}
          source.AppendExtensionData(instance);
        }
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPFrameworkApiResponse(), source);}
        return instance;
      }
            /// <summary>
            /// Writes GPGameFlagsStatusResponse: requestId (1, string), error (2, bool), version
            /// (3, int32) and info (4, string).
            /// </summary>
            private static void Write(com.belvora.net.proto.GPGameFlagsStatusResponse instance, global::ProtoBuf.ProtoWriter dest)
      {
      if((object)instance.GetType()!=(object)typeof(com.belvora.net.proto.GPGameFlagsStatusResponse)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPGameFlagsStatusResponse),instance.GetType());}
      if(instance.requestIdSpecified){string requestId = instance.requestId;if(requestId != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(requestId, dest);}}
      // error follows the same rule as the other scalars: written whenever errorSpecified is set,
      // including a false value.
      if (instance.errorSpecified) {bool error = instance.error;global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);global::ProtoBuf.ProtoWriter.WriteBoolean(error,dest);}
      // version uses int32 varint encoding, so a negative version costs ten bytes on the wire.
      if (instance.versionSpecified) {int version = instance.version;global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);global::ProtoBuf.ProtoWriter.WriteInt32(version,dest);}
      if(instance.infoSpecified){string info = instance.info;if(info != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(info, dest);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
      }
      private static com.belvora.net.proto.GPGameFlagsStatusResponse Read(com.belvora.net.proto.GPGameFlagsStatusResponse instance, global::ProtoBuf.ProtoReader source)
      {
      while(source.ReadFieldHeader() > 0) { switch(source.FieldNumber) {
      case 1:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGameFlagsStatusResponse(), source);}
      {string requestId = source.ReadString();if(requestId != null) instance.requestId = requestId;}
      instance.requestIdSpecified=true;
      continue;
      case 2:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGameFlagsStatusResponse(), source);}
      // The flag set below is what tells a caller that error came from the stream rather than from
      // the instance's earlier state.
      instance.error = source.ReadBoolean();
      instance.errorSpecified=true;
      continue;
      case 3:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGameFlagsStatusResponse(), source);}
      // Read as int32, the type Write uses for field 3.
      instance.version = source.ReadInt32();
      instance.versionSpecified=true;
      continue;
      case 4:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGameFlagsStatusResponse(), source);}
      {string info = source.ReadString();if(info != null) instance.info = info;}
      instance.infoSpecified=true;
      continue;
      }
        if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGameFlagsStatusResponse(), source);}
          source.AppendExtensionData(instance);
        }
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGameFlagsStatusResponse(), source);}
        return instance;
      }
            /// <summary>
            /// Writes GPGatewayPing, which carries only time as field 1, a signed 64-bit varint.
            /// </summary>
            private static void Write(com.belvora.net.proto.GPGatewayPing instance, global::ProtoBuf.ProtoWriter dest)
      {
      if((object)instance.GetType()!=(object)typeof(com.belvora.net.proto.GPGatewayPing)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPGatewayPing),instance.GetType());}
      // WriteInt64 is a plain varint, not zigzag, so any negative time takes ten bytes while a
      // small positive one takes one or two.
      if (instance.timeSpecified) {long time = instance.time;global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);global::ProtoBuf.ProtoWriter.WriteInt64(time,dest);}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
      }
      private static com.belvora.net.proto.GPGatewayPing Read(com.belvora.net.proto.GPGatewayPing instance, global::ProtoBuf.ProtoReader source)
      {
      while(source.ReadFieldHeader() > 0) { switch(source.FieldNumber) {
      case 1:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGatewayPing(), source);}
      // Read as int64 with the same non-zigzag encoding that Write uses.
      instance.time = source.ReadInt64();
      instance.timeSpecified=true;
      continue;
      }
        if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGatewayPing(), source);}
          source.AppendExtensionData(instance);
        }
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGatewayPing(), source);}
        return instance;
      }
            /// <summary>
            /// GPGatewayPong uses the same layout as GPGatewayPing, time as field 1 int64, so the
            /// bytes of one decode as the other.
            /// </summary>
            private static void Write(com.belvora.net.proto.GPGatewayPong instance, global::ProtoBuf.ProtoWriter dest)
      {
      if((object)instance.GetType()!=(object)typeof(com.belvora.net.proto.GPGatewayPong)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPGatewayPong),instance.GetType());}
      if (instance.timeSpecified) {long time = instance.time;global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);global::ProtoBuf.ProtoWriter.WriteInt64(time,dest);}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
      }
      private static com.belvora.net.proto.GPGatewayPong Read(com.belvora.net.proto.GPGatewayPong instance, global::ProtoBuf.ProtoReader source)
      {
      while(source.ReadFieldHeader() > 0) { switch(source.FieldNumber) {
      case 1:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGatewayPong(), source);}
      // As in the ping reader, a time of 0 from the stream still sets timeSpecified.
      instance.time = source.ReadInt64();
      instance.timeSpecified=true;
      continue;
      }
        if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGatewayPong(), source);}
          source.AppendExtensionData(instance);
        }
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGatewayPong(), source);}
        return instance;
      }
            /// <summary>
            /// Writes GPGetGameFlagsStatusRequest with requestId as field 1 string, the same number
            /// and wire type as requestId in GPGameFlagsStatusResponse.
            /// </summary>
            private static void Write(com.belvora.net.proto.GPGetGameFlagsStatusRequest instance, global::ProtoBuf.ProtoWriter dest)
      {
      if((object)instance.GetType()!=(object)typeof(com.belvora.net.proto.GPGetGameFlagsStatusRequest)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPGetGameFlagsStatusRequest),instance.GetType());}
      if(instance.requestIdSpecified){string requestId = instance.requestId;if(requestId != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(requestId, dest);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
      }
      private static com.belvora.net.proto.GPGetGameFlagsStatusRequest Read(com.belvora.net.proto.GPGetGameFlagsStatusRequest instance, global::ProtoBuf.ProtoReader source)
      {
      while(source.ReadFieldHeader() > 0) { switch(source.FieldNumber) {
      case 1:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGetGameFlagsStatusRequest(), source);}
      {string requestId = source.ReadString();if(requestId != null) instance.requestId = requestId;}
      instance.requestIdSpecified=true;
      continue;
      }
        if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGetGameFlagsStatusRequest(), source);}
          source.AppendExtensionData(instance);
        }
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPGetGameFlagsStatusRequest(), source);}
        return instance;
      }
            /// <summary>
            /// Writes GPHelloWorld: clientVersion (1, int32 varint) and clientTechnology (2,
            /// string).
            /// </summary>
            private static void Write(com.belvora.net.proto.GPHelloWorld instance, global::ProtoBuf.ProtoWriter dest)
      {
      if((object)instance.GetType()!=(object)typeof(com.belvora.net.proto.GPHelloWorld)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPHelloWorld),instance.GetType());}
      // clientVersion is written whenever its flag is set, including 0.
      if (instance.clientVersionSpecified) {int clientVersion = instance.clientVersion;global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);global::ProtoBuf.ProtoWriter.WriteInt32(clientVersion,dest);}
      if(instance.clientTechnologySpecified){string clientTechnology = instance.clientTechnology;if(clientTechnology != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(clientTechnology, dest);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
      }
      private static com.belvora.net.proto.GPHelloWorld Read(com.belvora.net.proto.GPHelloWorld instance, global::ProtoBuf.ProtoReader source)
      {
      while(source.ReadFieldHeader() > 0) { switch(source.FieldNumber) {
      case 1:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPHelloWorld(), source);}
      instance.clientVersion = source.ReadInt32();
      instance.clientVersionSpecified=true;
      continue;
      case 2:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPHelloWorld(), source);}
      {string clientTechnology = source.ReadString();if(clientTechnology != null) instance.clientTechnology = clientTechnology;}
      instance.clientTechnologySpecified=true;
      continue;
      }
        if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPHelloWorld(), source);}
          source.AppendExtensionData(instance);
        }
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPHelloWorld(), source);}
        return instance;
      }
            /// <summary>
            /// Writes GPHydraMessage as three length-delimited strings: taskType (1),
            /// taskInstanceId (2) and msg (3).
            /// </summary>
            private static void Write(com.belvora.net.proto.GPHydraMessage instance, global::ProtoBuf.ProtoWriter dest)
      {
      if((object)instance.GetType()!=(object)typeof(com.belvora.net.proto.GPHydraMessage)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPHydraMessage),instance.GetType());}
      if(instance.taskTypeSpecified){string taskType = instance.taskType;if(taskType != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(taskType, dest);}}
      if(instance.taskInstanceIdSpecified){string taskInstanceId = instance.taskInstanceId;if(taskInstanceId != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(taskInstanceId, dest);}}
      // In this message msg is field 3; in GPHydraResponse it is field 1, so the two are not
      // interchangeable on the wire.
      if(instance.msgSpecified){string msg = instance.msg;if(msg != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(msg, dest);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
      }
      private static com.belvora.net.proto.GPHydraMessage Read(com.belvora.net.proto.GPHydraMessage instance, global::ProtoBuf.ProtoReader source)
      {
      while(source.ReadFieldHeader() > 0) { switch(source.FieldNumber) {
      case 1:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPHydraMessage(), source);}
      {string taskType = source.ReadString();if(taskType != null) instance.taskType = taskType;}
      instance.taskTypeSpecified=true;
      continue;
      case 2:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPHydraMessage(), source);}
      {string taskInstanceId = source.ReadString();if(taskInstanceId != null) instance.taskInstanceId = taskInstanceId;}
      instance.taskInstanceIdSpecified=true;
      continue;
      case 3:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPHydraMessage(), source);}
      {string msg = source.ReadString();if(msg != null) instance.msg = msg;}
      instance.msgSpecified=true;
      continue;
      }
        if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPHydraMessage(), source);}
          source.AppendExtensionData(instance);
        }
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPHydraMessage(), source);}
        return instance;
      }
            /// <summary>
            /// Writes GPHydraResponse, whose only field is msg as field 1.
            /// </summary>
            private static void Write(com.belvora.net.proto.GPHydraResponse instance, global::ProtoBuf.ProtoWriter dest)
      {
      if((object)instance.GetType()!=(object)typeof(com.belvora.net.proto.GPHydraResponse)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPHydraResponse),instance.GetType());}
      if(instance.msgSpecified){string msg = instance.msg;if(msg != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(msg, dest);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
      }
      private static com.belvora.net.proto.GPHydraResponse Read(com.belvora.net.proto.GPHydraResponse instance, global::ProtoBuf.ProtoReader source)
      {
      while(source.ReadFieldHeader() > 0) { switch(source.FieldNumber) {
      case 1:
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPHydraResponse(), source);}
      {string msg = source.ReadString();if(msg != null) instance.msg = msg;}
      instance.msgSpecified=true;
      continue;
      }
        if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPHydraResponse(), source);}
          source.AppendExtensionData(instance);
        }
      if (instance == null){global::ProtoBuf.ProtoReader.NoteObject(instance = new com.belvora.net.proto.GPHydraResponse(), source);}
        // Returns the instance passed in, updated with the fields read, or a new one created
        // during or after the loop.
        return instance;
      }
        }
#pragma warning restore 1591
