/*
 * A protobuf-net message with an optional signed userId at field 1 and an optional battleId string
 * at field 2. Both use nullable or null backing, so an unassigned field is not written; the
 * getters fall back to 0 and the empty string.
 */
using System;
using ProtoBuf;

namespace game.combat.comms.client
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UDPConnect")]
  public class UDPConnect : global::ProtoBuf.IExtensible
  {
    private int? _userId;
    /// <summary>
    /// A negative userId is sent as a ten-byte varint; values 0 to 127 fit one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int userId
    {
      get { return _userId ?? default(int); }
      set { _userId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool userIdSpecified
    {
      get { return _userId != null; }
      set { if (value == (_userId == null)) _userId = value ? this.userId : (int?)null; }
    }
    private bool ShouldSerializeuserId() { return userIdSpecified; }
    private void ResetuserId() { userIdSpecified = false; }
    
    private string _battleId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string battleId
    {
      // Never returns null, so an absent battleId and an empty one look alike unless
      // battleIdSpecified is checked.
      get { return _battleId ?? ""; }
      set { _battleId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleIdSpecified
    {
      get { return _battleId != null; }
      // Setting the flag true on an unset battleId stores the empty string, so field 2 is then
      // sent with length 0.
      set { if (value == (_battleId == null)) _battleId = value ? this.battleId : null; }
    }
    private bool ShouldSerializebattleId() { return battleIdSpecified; }
    private void ResetbattleId() { battleIdSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
