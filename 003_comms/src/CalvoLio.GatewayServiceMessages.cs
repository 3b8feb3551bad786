#pragma warning disable 1591
      public sealed partial class CalvoLio : ProtoBuf.Meta.TypeModel {
              /// <summary>
              /// A field is written only when its Specified flag is set. A default value such as
              /// mapId 0 still goes out when flagged, and a nonzero value is skipped when not.
              /// </summary>
              private static void Write(com.belvora.net.proto.GPCombatSectorResponse a, global::ProtoBuf.ProtoWriter b)
      {
      // Only the exact type is accepted. A derived instance would carry fields this writer does
      // not know, so it throws rather than writing a partial message.
      if((object)a.GetType()!=(object)typeof(com.belvora.net.proto.GPCombatSectorResponse)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPCombatSectorResponse),a.GetType());}
      // Field 1 is a varint with header (1 << 3) | 0 = 0x08, so mapId 300 encodes as 08 AC 02. A
      // negative mapId takes ten bytes, because Int32 varints sign-extend to 64 bits.
      if (a.mapIdSpecified) {int x = a.mapId;global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);global::ProtoBuf.ProtoWriter.WriteInt32(x,b);}
      // Writing needs both the flag and a non-null value. With payloadSpecified set and payload
      // null, nothing is written. The header is (2 << 3) | 2 = 0x12, followed by the UTF-8 byte
      // length and the bytes.
      if(a.payloadSpecified){string x = a.payload;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      // Unknown fields captured by Read are emitted after the known ones. A message that passes
      // through this client therefore keeps fields it does not understand.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
      }
      /// <summary>
      /// When a is given, only the fields present in the stream are overwritten and absent fields
      /// keep their values. When a is null, the instance is created on the first field read.
      /// </summary>
      private static com.belvora.net.proto.GPCombatSectorResponse Read(com.belvora.net.proto.GPCombatSectorResponse a, global::ProtoBuf.ProtoReader b)
      {
      // ReadFieldHeader returns 0 at the end of the message, which ends the loop.
      while(b.ReadFieldHeader() > 0) { switch(b.FieldNumber) {
      case 1:
      // NoteObject registers the new instance with the reader before any field is assigned to it.
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPCombatSectorResponse(), b);}
      a.mapId = b.ReadInt32();
      a.mapIdSpecified=true;
      continue;
      case 2:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPCombatSectorResponse(), b);}
      {string x = b.ReadString();if(x != null) a.payload = x;}
      // The flag is set even when ReadString yields null, in which case payload keeps its previous
      // value.
      a.payloadSpecified=true;
      continue;
      }
        // Any field number the switch does not handle arrives here. Its raw bytes are stored as
        // extension data so that Write can emit them again.
        if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPCombatSectorResponse(), b);}
          b.AppendExtensionData(a);
        }
      // For empty input the loop never runs. This line makes sure the result is never null: a
      // fresh instance with every Specified flag false.
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPCombatSectorResponse(), b);}
        return a;
      }
            private static void Write(com.belvora.net.proto.GPCombatTestConnection a, global::ProtoBuf.ProtoWriter b)
      {
      if((object)a.GetType()!=(object)typeof(com.belvora.net.proto.GPCombatTestConnection)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPCombatTestConnection),a.GetType());}
      // This field is unsigned, so it never sign-extends: values up to 127 take one byte and the
      // full uint range at most five.
      if (a.startTestBattleIdSpecified) {uint x = a.startTestBattleId;global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);global::ProtoBuf.ProtoWriter.WriteUInt32(x,b);}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
      }
      private static com.belvora.net.proto.GPCombatTestConnection Read(com.belvora.net.proto.GPCombatTestConnection a, global::ProtoBuf.ProtoReader b)
      {
      while(b.ReadFieldHeader() > 0) { switch(b.FieldNumber) {
      case 1:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPCombatTestConnection(), b);}
      a.startTestBattleId = b.ReadUInt32();
      a.startTestBattleIdSpecified=true;
      continue;
      }
        if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPCombatTestConnection(), b);}
          b.AppendExtensionData(a);
        }
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPCombatTestConnection(), b);}
        return a;
      }
            private static void Write(com.belvora.net.proto.GPFrameworkApiMessage a, global::ProtoBuf.ProtoWriter b)
      {
      if((object)a.GetType()!=(object)typeof(com.belvora.net.proto.GPFrameworkApiMessage)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPFrameworkApiMessage),a.GetType());}
      // The same rule applies to every string field below: the flag must be set and the value must
      // be non-null.
      if(a.correlationIdSpecified){string x = a.correlationId;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      if(a.endpointIdSpecified){string x = a.endpointId;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      // A null list and an empty list both write nothing, so a reader cannot tell them apart.
      if(a.@params!= null)
      {
      global::System.Collections.Generic.List<string> x = a.@params;
      // Repeated strings are not packed. Each element gets its own 0x1A header (field 3,
      // length-delimited), in list order.
      foreach (string xx in x)
      {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.ProtoWriter.WriteString(xx, b);
      }}
      // data is field 4 here but field 3 in the response type, so the two messages cannot be read
      // with each other's serializer.
      if(a.dataSpecified){string x = a.data;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
      }
      private static com.belvora.net.proto.GPFrameworkApiMessage Read(com.belvora.net.proto.GPFrameworkApiMessage a, global::ProtoBuf.ProtoReader b)
      {
      while(b.ReadFieldHeader() > 0) { switch(b.FieldNumber) {
      case 1:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPFrameworkApiMessage(), b);}
      {string x = b.ReadString();if(x != null) a.correlationId = x;}
      a.correlationIdSpecified=true;
      continue;
      case 2:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPFrameworkApiMessage(), b);}
      {string x = b.ReadString();if(x != null) a.endpointId = x;}
      a.endpointIdSpecified=true;
      continue;
      case 3:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPFrameworkApiMessage(), b);}
      // Elements are added after whatever params already holds, so reading into an instance that
      // already has entries appends to them rather than replacing them.
      global::System.Collections.Generic.List<string> list = a.@params;
      if(list == null) list = new System.Collections.Generic.List<string>();
        // Gathers a run of consecutive field-3 entries. TryReadFieldHeader consumes the next
        // header only when it is field 3 again; any other header is left for the outer loop. A
        // field-3 entry that arrives after other fields comes back through case 3 and starts a new
        // run.
        int num3 = b.FieldNumber;
        do { list.Add(b.ReadString());
        } while (b.TryReadFieldHeader(num3));
      continue;
      case 4:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPFrameworkApiMessage(), b);}
      {string x = b.ReadString();if(x != null) a.data = x;}
      a.dataSpecified=true;
      continue;
      }
        if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPFrameworkApiMessage(), b);}
          b.AppendExtensionData(a);
        }
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPFrameworkApiMessage(), b);}
        return a;
      }
            private static void Write(com.belvora.net.proto.GPFrameworkApiResponse a, global::ProtoBuf.ProtoWriter b)
      {
      if((object)a.GetType()!=(object)typeof(com.belvora.net.proto.GPFrameworkApiResponse)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPFrameworkApiResponse),a.GetType());}
      // correlationId shares field 1 with the request type, so the same identifier can be read
      // from both message kinds at the same position.
      if(a.correlationIdSpecified){string x = a.correlationId;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      // The bool is written as a varint 0 or 1. With the flag set, success false still costs two
      // bytes: 10 00.
      if (a.successSpecified) {bool x = a.success;global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);global::ProtoBuf.ProtoWriter.WriteBoolean(x,b);}
      if(a.dataSpecified){string x = a.data;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
      }
      private static com.belvora.net.proto.GPFrameworkApiResponse Read(com.belvora.net.proto.GPFrameworkApiResponse a, global::ProtoBuf.ProtoReader b)
      {
      while(b.ReadFieldHeader() > 0) { switch(b.FieldNumber) {
      case 1:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPFrameworkApiResponse(), b);}
      {string x = b.ReadString();if(x != null) a.correlationId = x;}
      a.correlationIdSpecified=true;
      continue;
      case 2:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPFrameworkApiResponse(), b);}
      // As with the strings, the value and its flag arrive together, so success false read from
      // the stream is distinguishable from an absent field.
      a.success = b.ReadBoolean();
      a.successSpecified=true;
      continue;
      case 3:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPFrameworkApiResponse(), b);}
      {string x = b.ReadString();if(x != null) a.data = x;}
      a.dataSpecified=true;
      continue;
      }
        if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPFrameworkApiResponse(), b);}
          b.AppendExtensionData(a);
        }
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPFrameworkApiResponse(), b);}
        return a;
      }
            private static void Write(com.belvora.net.proto.GPGameFlagsStatusResponse a, global::ProtoBuf.ProtoWriter b)
      {
      if((object)a.GetType()!=(object)typeof(com.belvora.net.proto.GPGameFlagsStatusResponse)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPGameFlagsStatusResponse),a.GetType());}
      if(a.requestIdSpecified){string x = a.requestId;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      // error is a plain bool. With the flag unset it is not written, and the reader leaves its
      // previous value in place.
      if (a.errorSpecified) {bool x = a.error;global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);global::ProtoBuf.ProtoWriter.WriteBoolean(x,b);}
      // As with mapId, a negative version takes ten bytes on the wire.
      if (a.versionSpecified) {int x = a.version;global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);global::ProtoBuf.ProtoWriter.WriteInt32(x,b);}
      if(a.infoSpecified){string x = a.info;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
      }
      private static com.belvora.net.proto.GPGameFlagsStatusResponse Read(com.belvora.net.proto.GPGameFlagsStatusResponse a, global::ProtoBuf.ProtoReader b)
      {
      while(b.ReadFieldHeader() > 0) { switch(b.FieldNumber) {
      case 1:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGameFlagsStatusResponse(), b);}
      {string x = b.ReadString();if(x != null) a.requestId = x;}
      a.requestIdSpecified=true;
      continue;
      case 2:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGameFlagsStatusResponse(), b);}
      a.error = b.ReadBoolean();
      a.errorSpecified=true;
      continue;
      case 3:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGameFlagsStatusResponse(), b);}
      a.version = b.ReadInt32();
      a.versionSpecified=true;
      continue;
      case 4:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGameFlagsStatusResponse(), b);}
      {string x = b.ReadString();if(x != null) a.info = x;}
      a.infoSpecified=true;
      continue;
      }
        if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGameFlagsStatusResponse(), b);}
          b.AppendExtensionData(a);
        }
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGameFlagsStatusResponse(), b);}
        return a;
      }
            private static void Write(com.belvora.net.proto.GPGatewayPing a, global::ProtoBuf.ProtoWriter b)
      {
      if((object)a.GetType()!=(object)typeof(com.belvora.net.proto.GPGatewayPing)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPGatewayPing),a.GetType());}
      // The Int64 varint takes one byte for time 1, but any negative time takes ten bytes.
      if (a.timeSpecified) {long x = a.time;global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);global::ProtoBuf.ProtoWriter.WriteInt64(x,b);}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
      }
      private static com.belvora.net.proto.GPGatewayPing Read(com.belvora.net.proto.GPGatewayPing a, global::ProtoBuf.ProtoReader b)
      {
      while(b.ReadFieldHeader() > 0) { switch(b.FieldNumber) {
      case 1:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGatewayPing(), b);}
      // The flag records presence, so a ping carrying time 0 differs from one carrying no time at
      // all.
      a.time = b.ReadInt64();
      a.timeSpecified=true;
      continue;
      }
        if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGatewayPing(), b);}
          b.AppendExtensionData(a);
        }
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGatewayPing(), b);}
        return a;
      }
            private static void Write(com.belvora.net.proto.GPGatewayPong a, global::ProtoBuf.ProtoWriter b)
      {
      if((object)a.GetType()!=(object)typeof(com.belvora.net.proto.GPGatewayPong)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPGatewayPong),a.GetType());}
      // Same encoding as the ping's field 1.
      if (a.timeSpecified) {long x = a.time;global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);global::ProtoBuf.ProtoWriter.WriteInt64(x,b);}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
      }
      private static com.belvora.net.proto.GPGatewayPong Read(com.belvora.net.proto.GPGatewayPong a, global::ProtoBuf.ProtoReader b)
      {
      while(b.ReadFieldHeader() > 0) { switch(b.FieldNumber) {
      case 1:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGatewayPong(), b);}
      a.time = b.ReadInt64();
      a.timeSpecified=true;
      continue;
      }
        if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGatewayPong(), b);}
          b.AppendExtensionData(a);
        }
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGatewayPong(), b);}
        return a;
      }
            private static void Write(com.belvora.net.proto.GPGetGameFlagsStatusRequest a, global::ProtoBuf.ProtoWriter b)
      {
      if((object)a.GetType()!=(object)typeof(com.belvora.net.proto.GPGetGameFlagsStatusRequest)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPGetGameFlagsStatusRequest),a.GetType());}
      if(a.requestIdSpecified){string x = a.requestId;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
      }
      private static com.belvora.net.proto.GPGetGameFlagsStatusRequest Read(com.belvora.net.proto.GPGetGameFlagsStatusRequest a, global::ProtoBuf.ProtoReader b)
      {
      while(b.ReadFieldHeader() > 0) { switch(b.FieldNumber) {
      case 1:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGetGameFlagsStatusRequest(), b);}
      {string x = b.ReadString();if(x != null) a.requestId = x;}
      a.requestIdSpecified=true;
      continue;
      }
        if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGetGameFlagsStatusRequest(), b);}
          b.AppendExtensionData(a);
        }
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPGetGameFlagsStatusRequest(), b);}
        return a;
      }
            private static void Write(com.belvora.net.proto.GPHelloWorld a, global::ProtoBuf.ProtoWriter b)
      {
      if((object)a.GetType()!=(object)typeof(com.belvora.net.proto.GPHelloWorld)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPHelloWorld),a.GetType());}
      // A clientVersion of 0 is still written when its flag is set.
      if (a.clientVersionSpecified) {int x = a.clientVersion;global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);global::ProtoBuf.ProtoWriter.WriteInt32(x,b);}
      if(a.clientTechnologySpecified){string x = a.clientTechnology;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
      }
      private static com.belvora.net.proto.GPHelloWorld Read(com.belvora.net.proto.GPHelloWorld a, global::ProtoBuf.ProtoReader b)
      {
      while(b.ReadFieldHeader() > 0) { switch(b.FieldNumber) {
      case 1:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPHelloWorld(), b);}
      a.clientVersion = b.ReadInt32();
      a.clientVersionSpecified=true;
      continue;
      case 2:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPHelloWorld(), b);}
      {string x = b.ReadString();if(x != null) a.clientTechnology = x;}
      a.clientTechnologySpecified=true;
      continue;
      }
        if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPHelloWorld(), b);}
          b.AppendExtensionData(a);
        }
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPHelloWorld(), b);}
        return a;
      }
            private static void Write(com.belvora.net.proto.GPHydraMessage a, global::ProtoBuf.ProtoWriter b)
      {
      if((object)a.GetType()!=(object)typeof(com.belvora.net.proto.GPHydraMessage)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPHydraMessage),a.GetType());}
      // The three strings are independent; any subset can be present, each gated by its own flag.
      if(a.taskTypeSpecified){string x = a.taskType;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      if(a.taskInstanceIdSpecified){string x = a.taskInstanceId;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      if(a.msgSpecified){string x = a.msg;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
      }
      private static com.belvora.net.proto.GPHydraMessage Read(com.belvora.net.proto.GPHydraMessage a, global::ProtoBuf.ProtoReader b)
      {
      while(b.ReadFieldHeader() > 0) { switch(b.FieldNumber) {
      case 1:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPHydraMessage(), b);}
      {string x = b.ReadString();if(x != null) a.taskType = x;}
      a.taskTypeSpecified=true;
      continue;
      case 2:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPHydraMessage(), b);}
      {string x = b.ReadString();if(x != null) a.taskInstanceId = x;}
      a.taskInstanceIdSpecified=true;
      continue;
      case 3:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPHydraMessage(), b);}
      {string x = b.ReadString();if(x != null) a.msg = x;}
      a.msgSpecified=true;
      continue;
      }
        if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPHydraMessage(), b);}
          b.AppendExtensionData(a);
        }
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPHydraMessage(), b);}
        return a;
      }
            private static void Write(com.belvora.net.proto.GPHydraResponse a, global::ProtoBuf.ProtoWriter b)
      {
      if((object)a.GetType()!=(object)typeof(com.belvora.net.proto.GPHydraResponse)){global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.belvora.net.proto.GPHydraResponse),a.GetType());}
      // Field 1 here holds msg, which in the message type above sits at field 3.
      if(a.msgSpecified){string x = a.msg;if(x != null){global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);global::ProtoBuf.ProtoWriter.WriteString(x, b);}}
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
      }
      private static com.belvora.net.proto.GPHydraResponse Read(com.belvora.net.proto.GPHydraResponse a, global::ProtoBuf.ProtoReader b)
      {
      while(b.ReadFieldHeader() > 0) { switch(b.FieldNumber) {
      case 1:
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPHydraResponse(), b);}
      {string x = b.ReadString();if(x != null) a.msg = x;}
      a.msgSpecified=true;
      continue;
      }
        if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPHydraResponse(), b);}
          b.AppendExtensionData(a);
        }
      if (a == null){global::ProtoBuf.ProtoReader.NoteObject(a = new com.belvora.net.proto.GPHydraResponse(), b);}
        return a;
      }
        }
#pragma warning restore 1591
