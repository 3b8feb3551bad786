/*
 * Converts combat client message objects to and from the protocol buffers wire format, with one
 * static Write and one static Read overload per message type on this TypeModel subclass. Each
 * Write refuses subclasses of its exact type, then emits set fields in ascending field-number
 * order, then replays stored unknown fields. Each Read loops over field headers until the message
 * or sub-item ends, creating its object on demand and merging into one passed in. Nested messages
 * are handled by calling the matching overload inside a StartSubItem/EndSubItem pair on the same
 * writer or reader.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class CalvoLio : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes DebugStopBattle as up to three unsigned varint fields numbered 1 to 3. A field
    /// goes on the wire only when its Specified flag is true, so a zero with the flag set is
    /// written, while an unset field produces no bytes. Example: outcome 1 and stars 3 specified,
    /// with damagePercentage not specified, gives the bytes 08 01 10 03.
    /// </summary>
    private static void Write(game.combat.comms.client.DebugStopBattle obj, ProtoWriter writer){
    // Compares the runtime type against the exact declared type by reference. A derived class is
    // therefore refused with an exception instead of being written with only its base fields.
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.DebugStopBattle)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.DebugStopBattle), obj.GetType());
    }
    if (obj.outcomeSpecified) {
        uint outcome = obj.outcome;
        // The header packs field number and wire type into one varint, here (1 << 3) | 0 = 0x08.
        // The number must stay in step with case 1 in the Read below, or a round trip moves the
        // value into extension data.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Unsigned varints take one byte for values up to 127 and one more byte per further seven
        // bits, so 300 is written as AC 02.
        ProtoWriter.WriteUInt32(outcome, writer);
    }
    if (obj.starsSpecified) {
        uint stars = obj.stars;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(stars, writer);
    }
    if (obj.damagePercentageSpecified) {
        uint damagePercentage = obj.damagePercentage;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(damagePercentage, writer);
    }
    // Unknown fields gathered by an earlier Read of this object are written back after the known
    // ones. A message passing through this code therefore keeps fields it has no members for.
    ProtoWriter.AppendExtensionData(obj, writer);
}
    /// <summary>
    /// Deserializes into obj, which may be null or an existing instance. For an existing instance,
    /// fields present in the stream overwrite their members and set their flags. Fields absent from
    /// the stream keep their previous value and flag.
    /// </summary>
    private static game.combat.comms.client.DebugStopBattle Read(game.combat.comms.client.DebugStopBattle obj, ProtoReader reader){
    int fieldNumber;
    // ReadFieldHeader returns zero once the current message or enclosing sub-item has no bytes
    // left, which ends the loop. A field number seen twice is read again, so for scalar fields the
    // last occurrence wins.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                // The object is created only when the first field arrives, and is registered with
                // the reader through NoteObject before any member is filled.
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.DebugStopBattle(), reader);
                obj.outcome = reader.ReadUInt32();
                // Setting the flag on read is what lets Write emit the field again. Without it, a
                // zero that was on the wire would be dropped on re-serialization.
                obj.outcomeSpecified = true;
            }
                break;
            case 2: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.DebugStopBattle(), reader);
                obj.stars = reader.ReadUInt32();
                obj.starsSpecified = true;
            }
                break;
            case 3: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.DebugStopBattle(), reader);
                obj.damagePercentage = reader.ReadUInt32();
                obj.damagePercentageSpecified = true;
            }
                break;
            // Any field number without its own case lands here and is stored on the object as
            // extension data rather than skipped. These are the bytes that AppendExtensionData in
            // Write replays.
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.DebugStopBattle(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    // An empty message reaches this point with no field read, so a fresh default instance is
    // created. As a result this Read never returns null.
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.DebugStopBattle(), reader);
    return obj;
}
    /// <summary>
    /// Serializes an unsigned slot index, three floats and a signed target, each optional. Floats
    /// use Fixed32: four little-endian IEEE 754 bytes whatever the value. For example, posX 1.0
    /// becomes 15 00 00 80 3F, where 0x15 is (2 &lt;&lt; 3) | 5.
    /// </summary>
    private static void Write(game.combat.comms.client.FireActiveAbilitiesWeapon obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.FireActiveAbilitiesWeapon)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.FireActiveAbilitiesWeapon), obj.GetType());
    }
    if (obj.slotIndSpecified) {
        uint slotInd = obj.slotInd;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(slotInd, writer);
    }
    if (obj.posXSpecified) {
        float posX = obj.posX;
        // The wire type here must agree with ReadSingle in case 2 of the Read below. Both sides
        // treat the field as exactly four bytes.
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(posX, writer);
    }
    if (obj.posYSpecified) {
        float posY = obj.posY;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(posY, writer);
    }
    if (obj.directionSpecified) {
        float direction = obj.direction;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(direction, writer);
    }
    if (obj.targetSpecified) {
        // target is signed and written as a plain varint, not zigzag. A negative value such as -1
        // is sign-extended and takes ten bytes after the tag 0x28, while small positive values
        // take one.
        int target = obj.target;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(target, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    /// <summary>
    /// Follows the same lazy-create and merge pattern as the DebugStopBattle reader. Every field of
    /// this message is optional, so a caller must check each Specified flag before trusting the
    /// matching member.
    /// </summary>
    private static game.combat.comms.client.FireActiveAbilitiesWeapon Read(game.combat.comms.client.FireActiveAbilitiesWeapon obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireActiveAbilitiesWeapon(), reader);
                obj.slotInd = reader.ReadUInt32();
                obj.slotIndSpecified = true;
            }
                break;
            case 2: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireActiveAbilitiesWeapon(), reader);
                obj.posX = reader.ReadSingle();
                obj.posXSpecified = true;
            }
                break;
            case 3: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireActiveAbilitiesWeapon(), reader);
                obj.posY = reader.ReadSingle();
                obj.posYSpecified = true;
            }
                break;
            case 4: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireActiveAbilitiesWeapon(), reader);
                obj.direction = reader.ReadSingle();
                obj.directionSpecified = true;
            }
                break;
            case 5: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireActiveAbilitiesWeapon(), reader);
                // ReadInt32 reverses the sign extension used by WriteInt32, so the ten-byte
                // encoding of -1 comes back as -1.
                obj.target = reader.ReadInt32();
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
    /// <summary>
    /// Serializes one optional boolean under field 1 as a one-byte varint. A specified false
    /// produces 08 00, and an unset flag produces nothing.
    /// </summary>
    private static void Write(game.combat.comms.client.FireAtWillActive obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.FireAtWillActive)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.FireAtWillActive), obj.GetType());
    }
    if (obj.onSpecified) {
        bool on = obj.on;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(on, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    /// <summary>
    /// A zero-length payload returns a new instance with onSpecified still false. That lets callers
    /// tell an absent value apart from an explicit false.
    /// </summary>
    private static game.combat.comms.client.FireAtWillActive Read(game.combat.comms.client.FireAtWillActive obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.FireAtWillActive(), reader);
                obj.on = reader.ReadBoolean();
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
    /// <summary>
    /// Carries one optional unsigned index in field 1. Index 0 with the flag set still writes 08
    /// 00, and indexSpecified on the reading side distinguishes it from no index.
    /// </summary>
    private static void Write(game.combat.comms.client.GroupIndex obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.GroupIndex)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.GroupIndex), obj.GetType());
    }
    if (obj.indexSpecified) {
        uint index = obj.index;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(index, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.GroupIndex Read(game.combat.comms.client.GroupIndex obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.GroupIndex(), reader);
                obj.index = reader.ReadUInt32();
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
    /// LeaveBattle has no members of its own to write. A fresh instance therefore serializes to
    /// zero bytes, and any other output comes from stored extension data.
    /// </summary>
    private static void Write(game.combat.comms.client.LeaveBattle obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.LeaveBattle)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.LeaveBattle), obj.GetType());
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    /// <summary>
    /// With no case labels in the switch, every field read takes the default branch and is kept as
    /// extension data on the object.
    /// </summary>
    private static game.combat.comms.client.LeaveBattle Read(game.combat.comms.client.LeaveBattle obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.LeaveBattle(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    // A zero-length payload still yields an object here, not null.
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.LeaveBattle(), reader);
    return obj;
}
    /// <summary>
    /// Writes one optional float under field 1 as five bytes: tag 0x0D, which is (1 &lt;&lt; 3) |
    /// 5, followed by the four float bytes.
    /// </summary>
    private static void Write(game.combat.comms.client.MaxDamage obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.MaxDamage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.MaxDamage), obj.GetType());
    }
    if (obj.damageSpecified) {
        float damage = obj.damage;
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(damage, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.MaxDamage Read(game.combat.comms.client.MaxDamage obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.MaxDamage(), reader);
                obj.damage = reader.ReadSingle();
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
    /// Combines a nested message in field 1 with a float direction, a boolean strafe and float x
    /// and y. The nested field has no Specified flag and is written whenever its reference is
    /// non-null.
    /// </summary>
    private static void Write(game.combat.comms.client.Move obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.Move)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.Move), obj.GetType());
    }
    if (obj.pos_obsolete != null) {
        // WireType.String marks a length-delimited field, tag 0x0A here. StartSubItem and
        // EndSubItem must enclose the nested Write so the nested message's byte length is placed
        // ahead of its contents.
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        var token = ProtoWriter.StartSubItem(obj.pos_obsolete, writer);
        // Overload resolution picks the Write for the declared type of pos_obsolete, which writes
        // into the same writer between the two sub-item calls.
        Write(obj.pos_obsolete, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    if (obj.directionSpecified) {
        float direction = obj.direction;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(direction, writer);
    }
    if (obj.strafeSpecified) {
        bool strafe = obj.strafe;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(strafe, writer);
    }
    if (obj.xSpecified) {
        float x = obj.x;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(x, writer);
    }
    if (obj.ySpecified) {
        float y = obj.y;
        // Field 5 with Fixed32 gives the tag byte (5 << 3) | 5 = 0x2D.
        ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(y, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    /// <summary>
    /// Reads Move fields in whatever order they appear. Scalars follow last-wins, while the nested
    /// field 1 is merged as described below.
    /// </summary>
    private static game.combat.comms.client.Move Read(game.combat.comms.client.Move obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Move(), reader);
                // StartSubItem reads the length prefix and limits the reader to that many bytes,
                // so the nested Read's header loop stops at the nested message's end. EndSubItem
                // restores the outer limit, and the two calls must always pair.
                var token = ProtoReader.StartSubItem(reader);
                // Passing the current member lets a repeated field 1 merge into the object already
                // held rather than start a new one.
                var pos_obsolete = Read(obj.pos_obsolete, reader);
                ProtoReader.EndSubItem(token, reader);
                // The member is replaced only when the nested Read returns an object. Otherwise
                // the earlier reference stays.
                if (pos_obsolete != null) obj.pos_obsolete = pos_obsolete;
            }
                break;
            case 2: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Move(), reader);
                obj.direction = reader.ReadSingle();
                obj.directionSpecified = true;
            }
                break;
            case 3: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Move(), reader);
                obj.strafe = reader.ReadBoolean();
                obj.strafeSpecified = true;
            }
                break;
            case 4: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Move(), reader);
                obj.x = reader.ReadSingle();
                obj.xSpecified = true;
            }
                break;
            case 5: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Move(), reader);
                obj.y = reader.ReadSingle();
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
    /// <summary>
    /// Writes one optional signed target under field 1, tag 0x08. A negative value takes ten bytes,
    /// as for the target in FireActiveAbilitiesWeapon.
    /// </summary>
    private static void Write(game.combat.comms.client.PrimaryTarget obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.PrimaryTarget)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.PrimaryTarget), obj.GetType());
    }
    if (obj.targetSpecified) {
        int target = obj.target;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(target, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.PrimaryTarget Read(game.combat.comms.client.PrimaryTarget obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.PrimaryTarget(), reader);
                obj.target = reader.ReadInt32();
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
    /// <summary>
    /// Writes one optional signed id under field 1 as a plain varint. Small non-negative ids take
    /// one byte, and negative ids take ten.
    /// </summary>
    private static void Write(game.combat.comms.client.ResumeScript obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.ResumeScript)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.ResumeScript), obj.GetType());
    }
    if (obj.idSpecified) {
        int id = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.ResumeScript Read(game.combat.comms.client.ResumeScript obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.ResumeScript(), reader);
                obj.id = reader.ReadInt32();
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
    /// <summary>
    /// Writes one optional unsigned time under field 1. Values up to 127 take one byte, and the
    /// largest uint takes five.
    /// </summary>
    private static void Write(game.combat.comms.client.SetWaitTime obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.SetWaitTime)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.SetWaitTime), obj.GetType());
    }
    if (obj.timeSpecified) {
        uint time = obj.time;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(time, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.SetWaitTime Read(game.combat.comms.client.SetWaitTime obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.SetWaitTime(), reader);
                obj.time = reader.ReadUInt32();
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
    /// Holds two optional nested messages: waitTimeOut in field 1 and resumeScript in field 2. Each
    /// is written length-delimited when non-null, and both can appear in one message because
    /// neither check looks at the other.
    /// </summary>
    private static void Write(game.combat.comms.client.Tutorial obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.Tutorial)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.Tutorial), obj.GetType());
    }
    if (obj.waitTimeOut != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        var token = ProtoWriter.StartSubItem(obj.waitTimeOut, writer);
        Write(obj.waitTimeOut, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    if (obj.resumeScript != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        // A separate token is opened for field 2 after field 1's token was closed. Sub-items here
        // are sequential, never nested inside each other.
        var token = ProtoWriter.StartSubItem(obj.resumeScript, writer);
        Write(obj.resumeScript, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    private static game.combat.comms.client.Tutorial Read(game.combat.comms.client.Tutorial obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Tutorial(), reader);
                var token = ProtoReader.StartSubItem(reader);
                // As in Move, the current member is passed in so repeated field 1 entries merge
                // into one object. The token must be closed by EndSubItem before the next header
                // is read.
                var waitTimeOut = Read(obj.waitTimeOut, reader);
                ProtoReader.EndSubItem(token, reader);
                if (waitTimeOut != null) obj.waitTimeOut = waitTimeOut;
            }
                break;
            case 2: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.Tutorial(), reader);
                var token = ProtoReader.StartSubItem(reader);
                var resumeScript = Read(obj.resumeScript, reader);
                ProtoReader.EndSubItem(token, reader);
                // A null result leaves any earlier resumeScript in place.
                if (resumeScript != null) obj.resumeScript = resumeScript;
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
    /// Wraps connect in field 1 and ping in field 2 as length-delimited nested messages with tags
    /// 0x0A and 0x12. Every non-null one is written, in field-number order.
    /// </summary>
    private static void Write(game.combat.comms.client.UDPClientMessage obj, ProtoWriter writer){
    if ((object)obj.GetType() != (object)typeof(game.combat.comms.client.UDPClientMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(game.combat.comms.client.UDPClientMessage), obj.GetType());
    }
    if (obj.connect != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        var token = ProtoWriter.StartSubItem(obj.connect, writer);
        Write(obj.connect, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    if (obj.ping != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        var token = ProtoWriter.StartSubItem(obj.ping, writer);
        Write(obj.ping, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
}
    /// <summary>
    /// Accepts connect and ping in any order and either, both or neither of them. Unrecognized
    /// fields between them go to extension data.
    /// </summary>
    private static game.combat.comms.client.UDPClientMessage Read(game.combat.comms.client.UDPClientMessage obj, ProtoReader reader){
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
            case 1: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPClientMessage(), reader);
                var token = ProtoReader.StartSubItem(reader);
                var connect = Read(obj.connect, reader);
                ProtoReader.EndSubItem(token, reader);
                // The existing connect reference is kept when the nested Read gives back null.
                if (connect != null) obj.connect = connect;
            }
                break;
            case 2: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPClientMessage(), reader);
                var token = ProtoReader.StartSubItem(reader);
                var ping = Read(obj.ping, reader);
                ProtoReader.EndSubItem(token, reader);
                if (ping != null) obj.ping = ping;
            }
                break;
            default: {
                if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPClientMessage(), reader);
                reader.AppendExtensionData(obj);
            }
                break;
        }
    }
    // An empty payload yields an instance with both connect and ping null.
    if(obj == null) ProtoReader.NoteObject(obj = new game.combat.comms.client.UDPClientMessage(), reader);
    return obj;
}
}


#pragma warning restore CS1591, CS0612, CS3021, IDE1006
