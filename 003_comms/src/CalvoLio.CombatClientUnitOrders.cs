#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class CalvoLio : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes only fields whose Specified flag is set, so an unset value is omitted entirely rather
    /// than sent as zero, and the reader can tell "absent" from "0". Fields go out in ascending
    /// number order, then any unknown fields kept from an earlier read.
    /// </summary>
    private static void Write(game.combat.comms.client.DebugStopBattle obj, ProtoWriter writer){
    // Reference comparison of exact types: a subclass instance is rejected because this writer
    // knows only the base layout and would silently lose the subclass's members.
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.DebugStopBattle)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.DebugStopBattle), obj.GetType());
    }
    if (obj.outcomeSpecified) {
        uint val = obj.outcome;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(val, writer);
    }
    if (obj.starsSpecified) {
        uint val = obj.stars;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(val, writer);
    }
    if (obj.damagePercentageSpecified) {
        uint val = obj.damagePercentage;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(val, writer);
    }
    // Re-emits fields this model has no case for, captured on read, so a message passed through
    // this client keeps data added by a newer schema.
    ProtoWriter.AppendExtensionData(obj, writer);
}
    /// <summary>
    /// Fills obj when one is passed in, merging into it; a later copy of a field overwrites an
    /// earlier one, matching protobuf merge rules. Returns a new empty instance when obj is null
    /// and the stream has no fields.
    /// </summary>
    private static game.combat.comms.client.DebugStopBattle Read(game.combat.comms.client.DebugStopBattle obj, ProtoReader reader){
    int fieldNumber;
    // ReadFieldHeader returns zero at the end of the message or sub-item, which ends the loop;
    // field order in the stream does not matter.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                // The instance is created lazily on the first field and registered with NoteObject
                // so the reader tracks it as the object under construction.
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.DebugStopBattle(), reader);
                uint tmp = reader.ReadUInt32();
                obj.outcome = tmp;
                // Setting the flag marks the field as present even when the value read is zero, so
                // a round trip writes it back out.
                obj.outcomeSpecified = true;
            }
                break;
            case 2: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.DebugStopBattle(), reader);
                uint tmp = reader.ReadUInt32();
                obj.stars = tmp;
                obj.starsSpecified = true;
            }
                break;
            case 3: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.DebugStopBattle(), reader);
                uint tmp = reader.ReadUInt32();
                obj.damagePercentage = tmp;
                obj.damagePercentageSpecified = true;
            }
                break;
            // Unknown field numbers are not skipped but stored on the object so Write can append
            // them again.
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.DebugStopBattle(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    // An empty message still yields a non-null object, so callers never get null back for a
    // present but blank message.
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.DebugStopBattle(), reader);
    return obj;
}
    /// <summary>
    /// slotInd and target are varints; posX, posY and direction are fixed 4-byte floats, so each
    /// float field always costs 5 bytes with its header regardless of value.
    /// </summary>
    private static void Write(game.combat.comms.client.FireActiveAbilitiesWeapon obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.FireActiveAbilitiesWeapon)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.FireActiveAbilitiesWeapon), obj.GetType());
    }
    if (obj.slotIndSpecified) {
        uint val = obj.slotInd;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(val, writer);
    }
    if (obj.posXSpecified) {
        float val = obj.posX;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(val, writer);
    }
    if (obj.posYSpecified) {
        float val = obj.posY;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(val, writer);
    }
    if (obj.directionSpecified) {
        float val = obj.direction;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(val, writer);
    }
    if (obj.targetSpecified) {
        // target is a signed int written with WriteInt32, not zigzag: a negative value such as -1
        // takes 10 bytes on the wire, while 0 to 127 take 1.
        int val = obj.target;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.FireActiveAbilitiesWeapon Read(game.combat.comms.client.FireActiveAbilitiesWeapon obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireActiveAbilitiesWeapon(), reader);
                uint tmp = reader.ReadUInt32();
                obj.slotInd = tmp;
                obj.slotIndSpecified = true;
            }
                break;
            case 2: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireActiveAbilitiesWeapon(), reader);
                float tmp = reader.ReadSingle();
                obj.posX = tmp;
                obj.posXSpecified = true;
            }
                break;
            case 3: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireActiveAbilitiesWeapon(), reader);
                float tmp = reader.ReadSingle();
                obj.posY = tmp;
                obj.posYSpecified = true;
            }
                break;
            case 4: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireActiveAbilitiesWeapon(), reader);
                float tmp = reader.ReadSingle();
                obj.direction = tmp;
                obj.directionSpecified = true;
            }
                break;
            case 5: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireActiveAbilitiesWeapon(), reader);
                int tmp = reader.ReadInt32();
                obj.target = tmp;
                obj.targetSpecified = true;
            }
                break;
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireActiveAbilitiesWeapon(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireActiveAbilitiesWeapon(), reader);
    return obj;
}
    private static void Write(game.combat.comms.client.FireAtWillActive obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.FireAtWillActive)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.FireAtWillActive), obj.GetType());
    }
    // A bool set to false is still written when onSpecified is true, so an explicit "off" reaches
    // the receiver instead of being read as absent.
    if (obj.onSpecified) {
        bool val = obj.on;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(val, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.FireAtWillActive Read(game.combat.comms.client.FireAtWillActive obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireAtWillActive(), reader);
                bool tmp = reader.ReadBoolean();
                obj.on = tmp;
                obj.onSpecified = true;
            }
                break;
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireAtWillActive(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireAtWillActive(), reader);
    return obj;
}
    private static void Write(game.combat.comms.client.GroupIndex obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.GroupIndex)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.GroupIndex), obj.GetType());
    }
    if (obj.indexSpecified) {
        uint val = obj.index;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(val, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.GroupIndex Read(game.combat.comms.client.GroupIndex obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.GroupIndex(), reader);
                uint tmp = reader.ReadUInt32();
                obj.index = tmp;
                obj.indexSpecified = true;
            }
                break;
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.GroupIndex(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.GroupIndex(), reader);
    return obj;
}
    /// <summary>
    /// Has no fields of its own; only the type of message carries meaning, plus any kept unknown
    /// fields.
    /// </summary>
    private static void Write(game.combat.comms.client.LeaveBattle obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.LeaveBattle)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.LeaveBattle), obj.GetType());
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.LeaveBattle Read(game.combat.comms.client.LeaveBattle obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            // With no known fields every field number lands here and is kept as extension data.
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.LeaveBattle(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.LeaveBattle(), reader);
    return obj;
}
    private static void Write(game.combat.comms.client.MaxDamage obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.MaxDamage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.MaxDamage), obj.GetType());
    }
    if (obj.damageSpecified) {
        float val = obj.damage;
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(val, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.MaxDamage Read(game.combat.comms.client.MaxDamage obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.MaxDamage(), reader);
                float tmp = reader.ReadSingle();
                obj.damage = tmp;
                obj.damageSpecified = true;
            }
                break;
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.MaxDamage(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.MaxDamage(), reader);
    return obj;
}
    /// <summary>
    /// Field 1 is a nested message written as a length-prefixed sub-item; the position is also
    /// carried by the separate float fields 4 and 5. Both may be present in one message.
    /// </summary>
    private static void Write(game.combat.comms.client.Move obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.Move)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.Move), obj.GetType());
    }
    // Nested messages use a null check rather than a Specified flag: null means absent.
    if (obj.pos_obsolete != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        // StartSubItem and EndSubItem must pair around the nested Write; the token lets the length
        // prefix be fixed up once the nested body size is known.
        var tok = ProtoWriter.StartSubItem(obj.pos_obsolete, writer);
        Write(obj.pos_obsolete, writer);
        ProtoWriter.EndSubItem(tok, writer);
    }
    if (obj.directionSpecified) {
        float val = obj.direction;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(val, writer);
    }
    if (obj.strafeSpecified) {
        bool val = obj.strafe;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(val, writer);
    }
    if (obj.xSpecified) {
        float val = obj.x;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(val, writer);
    }
    if (obj.ySpecified) {
        float val = obj.y;
        ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(val, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.Move Read(game.combat.comms.client.Move obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Move(), reader);
                // The existing nested object is passed in so a repeated field 1 merges into it
                // instead of replacing it.
                var tok = ProtoReader.StartSubItem(reader);
                var tmp = Read(obj.pos_obsolete, reader);
                ProtoReader.EndSubItem(tok, reader);
                // Only replaces the reference if the nested read produced something, keeping the
                // current value otherwise.
                if (tmp != null) obj.pos_obsolete = tmp;
            }
                break;
            case 2: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Move(), reader);
                float tmp = reader.ReadSingle();
                obj.direction = tmp;
                obj.directionSpecified = true;
            }
                break;
            case 3: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Move(), reader);
                bool tmp = reader.ReadBoolean();
                obj.strafe = tmp;
                obj.strafeSpecified = true;
            }
                break;
            case 4: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Move(), reader);
                float tmp = reader.ReadSingle();
                obj.x = tmp;
                obj.xSpecified = true;
            }
                break;
            case 5: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Move(), reader);
                float tmp = reader.ReadSingle();
                obj.y = tmp;
                obj.ySpecified = true;
            }
                break;
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Move(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Move(), reader);
    return obj;
}
    private static void Write(game.combat.comms.client.PrimaryTarget obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.PrimaryTarget)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.PrimaryTarget), obj.GetType());
    }
    if (obj.targetSpecified) {
        int val = obj.target;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.PrimaryTarget Read(game.combat.comms.client.PrimaryTarget obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.PrimaryTarget(), reader);
                // Reads a plain varint as Int32; this must match WriteInt32 on the writing side,
                // since a zigzag reader would decode the same bytes to a different number.
                int tmp = reader.ReadInt32();
                obj.target = tmp;
                obj.targetSpecified = true;
            }
                break;
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.PrimaryTarget(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.PrimaryTarget(), reader);
    return obj;
}
    private static void Write(game.combat.comms.client.ResumeScript obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.ResumeScript)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.ResumeScript), obj.GetType());
    }
    if (obj.idSpecified) {
        int val = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.ResumeScript Read(game.combat.comms.client.ResumeScript obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.ResumeScript(), reader);
                int tmp = reader.ReadInt32();
                obj.id = tmp;
                obj.idSpecified = true;
            }
                break;
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.ResumeScript(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.ResumeScript(), reader);
    return obj;
}
    private static void Write(game.combat.comms.client.SetWaitTime obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.SetWaitTime)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.SetWaitTime), obj.GetType());
    }
    if (obj.timeSpecified) {
        uint val = obj.time;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(val, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.SetWaitTime Read(game.combat.comms.client.SetWaitTime obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.SetWaitTime(), reader);
                uint tmp = reader.ReadUInt32();
                obj.time = tmp;
                obj.timeSpecified = true;
            }
                break;
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.SetWaitTime(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.SetWaitTime(), reader);
    return obj;
}
    /// <summary>
    /// Both fields are nested messages; either, both or neither may be set, and each is written
    /// only when non-null.
    /// </summary>
    private static void Write(game.combat.comms.client.Tutorial obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.Tutorial)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.Tutorial), obj.GetType());
    }
    if (obj.waitTimeOut != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        var tok = ProtoWriter.StartSubItem(obj.waitTimeOut, writer);
        Write(obj.waitTimeOut, writer);
        ProtoWriter.EndSubItem(tok, writer);
    }
    if (obj.resumeScript != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        var tok = ProtoWriter.StartSubItem(obj.resumeScript, writer);
        Write(obj.resumeScript, writer);
        ProtoWriter.EndSubItem(tok, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.Tutorial Read(game.combat.comms.client.Tutorial obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Tutorial(), reader);
                // EndSubItem checks that the nested reader consumed exactly the length that was
                // prefixed, so a nested Read must not stop early or overrun.
                var tok = ProtoReader.StartSubItem(reader);
                var tmp = Read(obj.waitTimeOut, reader);
                ProtoReader.EndSubItem(tok, reader);
                if (tmp != null) obj.waitTimeOut = tmp;
            }
                break;
            case 2: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Tutorial(), reader);
                var tok = ProtoReader.StartSubItem(reader);
                var tmp = Read(obj.resumeScript, reader);
                ProtoReader.EndSubItem(tok, reader);
                if (tmp != null) obj.resumeScript = tmp;
            }
                break;
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Tutorial(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Tutorial(), reader);
    return obj;
}
    /// <summary>
    /// connect and ping are nested messages in fields 1 and 2; nothing here stops both being set in
    /// one message, and Read accepts both.
    /// </summary>
    private static void Write(game.combat.comms.client.UDPClientMessage obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.UDPClientMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.UDPClientMessage), obj.GetType());
    }
    if (obj.connect != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        var tok = ProtoWriter.StartSubItem(obj.connect, writer);
        Write(obj.connect, writer);
        ProtoWriter.EndSubItem(tok, writer);
    }
    if (obj.ping != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        var tok = ProtoWriter.StartSubItem(obj.ping, writer);
        Write(obj.ping, writer);
        ProtoWriter.EndSubItem(tok, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.UDPClientMessage Read(game.combat.comms.client.UDPClientMessage obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPClientMessage(), reader);
                var tok = ProtoReader.StartSubItem(reader);
                var tmp = Read(obj.connect, reader);
                ProtoReader.EndSubItem(tok, reader);
                // If field 1 appears twice, the second read merges into the object from the first
                // because obj.connect is passed to Read.
                if (tmp != null) obj.connect = tmp;
            }
                break;
            case 2: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPClientMessage(), reader);
                var tok = ProtoReader.StartSubItem(reader);
                var tmp = Read(obj.ping, reader);
                ProtoReader.EndSubItem(tok, reader);
                if (tmp != null) obj.ping = tmp;
            }
                break;
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPClientMessage(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPClientMessage(), reader);
    return obj;
}
}


#pragma warning restore CS1591, CS0612, CS3021, IDE1006
