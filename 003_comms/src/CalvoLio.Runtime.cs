using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.IO;

public sealed partial class CalvoLio : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// The keys this model has no Write or Read of its own for (Action, UserInfo, PlayerState,
    /// ShipState, the Write of BattleState, the enums ActionHandler, Actions, SocialNetwork, ...)
    /// are handed on to protobuf-net's runtime model, which serializes the same contract
    /// attributes, so their bytes are protobuf-net's own. A Write or Read written for the exact
    /// type is preferred over these generic ones by overload resolution.
    /// </summary>
    private static readonly RuntimeTypeModel handedOn = RuntimeTypeModel.Create();

    private static void Write<T>(T value, ProtoWriter dest) {
        if (typeof(T).IsEnum) {
            // As the model's own enum writers do, a bare enum goes out as field 1.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Convert.ToInt32(value), dest);
            return;
        }
        HandedOnFields fields = new HandedOnFields();
        Stream stream = ((IExtension)fields.buffer).BeginAppend();
        handedOn.Serialize(stream, value);
        ((IExtension)fields.buffer).EndAppend(stream, true);
        // The body is copied raw into dest, inside whatever sub-item the caller has started.
        ProtoWriter.AppendExtensionData(fields, dest);
    }

    private static T Read<T>(T value, ProtoReader source) {
        if (typeof(T).IsEnum) {
            // The caller has read the header; an unknown value throws, as in the model's own readers.
            int wireValue = source.ReadInt32();
            if (!Enum.IsDefined(typeof(T), wireValue)) source.ThrowEnumException(typeof(T), wireValue);
            return (T)Enum.ToObject(typeof(T), wireValue);
        }
        // Every field up to the end of the message or sub-item is collected raw, then read by the
        // runtime model into value (a new instance when value is null).
        HandedOnFields fields = new HandedOnFields();
        while (source.ReadFieldHeader() > 0) source.AppendExtensionData(fields);
        Stream stream = ((IExtension)fields.buffer).BeginQuery();
        try {
            return (T)handedOn.Deserialize(stream, value, typeof(T));
        } finally {
            ((IExtension)fields.buffer).EndQuery(stream);
        }
    }

    private sealed class HandedOnFields : IExtensible {
        internal readonly BufferExtension buffer = new BufferExtension();
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => buffer;
    }
}
