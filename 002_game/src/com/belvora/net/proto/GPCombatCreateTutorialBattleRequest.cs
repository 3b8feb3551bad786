/*
 * Carries the optional fields of a request to create a tutorial battle. It uses the same
 * nullable-field pattern as the other requests: a getter fallback of "" or 0, a Specified flag for
 * presence, and private ShouldSerializeX methods that protobuf-net uses to skip absent fields. Its
 * field numbers are 1, 4, 5 and 6, so this type never writes numbers 2 and 3.
 */
using System;
using System.ComponentModel;

namespace com.belvora.net.proto {
  [Serializable, global::ProtoBuf.ProtoContract(Name=@"GPCombatCreateTutorialBattleRequest")]
  public class GPCombatCreateTutorialBattleRequest : global::ProtoBuf.IExtensible
  {
    public GPCombatCreateTutorialBattleRequest() {}
    
    private string _battleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string battleId
    {
      get { return _battleId ?? ""; }
      set { _battleId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleIdSpecified
    {
      get { return _battleId != null; }
      set { if (value == (_battleId == null)) _battleId = value ? this.battleId : null; }
    }
    private bool ShouldSerializebattleId() { return battleIdSpecified; }
    private void ResetbattleId() { battleIdSpecified = false; }
    
    private string _p1;
    /// <summary>
    /// On the wire, only the number 4 identifies this field, not the name p1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"p1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string p1
    {
      get { return _p1 ?? ""; }
      set { _p1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool p1Specified
    {
      get { return _p1 != null; }
      set { if (value == (_p1 == null)) _p1 = value ? this.p1 : null; }
    }
    private bool ShouldSerializep1() { return p1Specified; }
    private void Resetp1() { p1Specified = false; }
    
    /// <summary>
    /// Nullable so that a tutorial index of 0 can be sent explicitly. When 0 is set through the
    /// property it is written, but when the index is never set it reads 0 and field 5 is omitted.
    /// </summary>
    private int? _tutorialIdx;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tutorialIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tutorialIdx
    {
      get { return _tutorialIdx ?? default(int); }
      set { _tutorialIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tutorialIdxSpecified
    {
      get { return _tutorialIdx != null; }
      // Turning presence on without a value stores 0. Turning it off makes the field absent again.
      set { if (value == (_tutorialIdx == null)) _tutorialIdx = value ? this.tutorialIdx : (int?)null; }
    }
    private bool ShouldSerializetutorialIdx() { return tutorialIdxSpecified; }
    private void ResettutorialIdx() { tutorialIdxSpecified = false; }
    
    private int? _mapId;
    /// <summary>
    /// mapId is field 6 here but field 2 in GPCombatCreateBattleRequest, so the two types do not
    /// share a number for it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mapId
    {
      get { return _mapId ?? default(int); }
      set { _mapId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mapIdSpecified
    {
      get { return _mapId != null; }
      set { if (value == (_mapId == null)) _mapId = value ? this.mapId : (int?)null; }
    }
    private bool ShouldSerializemapId() { return mapIdSpecified; }
    private void ResetmapId() { mapIdSpecified = false; }
    
    /// <summary>
    /// Holds fields read from the wire that this type has no property for, such as fields 2 or 3 if
    /// a sender includes them, so they survive re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
