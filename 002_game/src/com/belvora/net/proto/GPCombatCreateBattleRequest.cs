/*
 * Holds the optional fields of a request to create a battle and maps each one to a numbered
 * protobuf field for protobuf-net. Every field uses the same pattern: a nullable backing field, a
 * public property whose getter returns "" or 0 when the field is null, and a Specified flag that
 * reports and toggles whether the field is present. protobuf-net calls the private
 * ShouldSerializeX methods to decide which fields to write, so only fields that were assigned, or
 * switched on through Specified, reach the wire. Fields read from the wire that have no property
 * here are kept in the extension object.
 */
using System;
using System.ComponentModel;

namespace com.belvora.net.proto {
  [Serializable, global::ProtoBuf.ProtoContract(Name=@"GPCombatCreateBattleRequest")]
  public class GPCombatCreateBattleRequest : global::ProtoBuf.IExtensible
  {
    public GPCombatCreateBattleRequest() {}
    
    /// <summary>
    /// Null means the field is absent. The public property never exposes the null and returns ""
    /// instead, so a caller cannot tell absent from empty without checking battleIdSpecified.
    /// </summary>
    private string _battleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string battleId
    {
      get { return _battleId ?? ""; }
      // Assigning null makes the field absent. Assigning "" keeps the field present, so it is
      // written as an empty string.
      set { _battleId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleIdSpecified
    {
      get { return _battleId != null; }
      // Acts only when the requested state differs from the current one. Setting true on a null
      // field stores the getter's fallback "", so the field becomes present and empty. Setting
      // false on a set field drops the value to null. Setting true when the field is already
      // present keeps the existing value.
      set { if (value == (_battleId == null)) _battleId = value ? this.battleId : null; }
    }
    /// <summary>
    /// protobuf-net finds this private method by its name and skips field 1 when it returns false.
    /// </summary>
    private bool ShouldSerializebattleId() { return battleIdSpecified; }
    /// <summary>
    /// Goes through the Specified setter, so field 1 ends up null and is no longer written.
    /// </summary>
    private void ResetbattleId() { battleIdSpecified = false; }
    
    /// <summary>
    /// Nullable so that an unset map id can be told apart from a map id of 0.
    /// </summary>
    private int? _mapId;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. A value of 5 costs one byte after the tag,
    /// but a negative value such as -1 is sign-extended to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mapId
    {
      get { return _mapId ?? default(int); }
      // Any assignment, even 0, makes the field present. For example, mapId = 0 gives
      // mapIdSpecified true, and field 2 is written as tag byte 0x10 followed by 0x00.
      set { _mapId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mapIdSpecified
    {
      get { return _mapId != null; }
      // Switching presence on with no prior value stores 0. Switching it off restores the absent
      // state, so mapId reads 0 again but is not written.
      set { if (value == (_mapId == null)) _mapId = value ? this.mapId : (int?)null; }
    }
    private bool ShouldSerializemapId() { return mapIdSpecified; }
    private void ResetmapId() { mapIdSpecified = false; }
    
    /// <summary>
    /// Follows the same presence rules as mapId: when absent, the token reads 0 and field 3 is
    /// omitted.
    /// </summary>
    private int? _battleToken;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleToken", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battleToken
    {
      get { return _battleToken ?? default(int); }
      set { _battleToken = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleTokenSpecified
    {
      get { return _battleToken != null; }
      set { if (value == (_battleToken == null)) _battleToken = value ? this.battleToken : (int?)null; }
    }
    private bool ShouldSerializebattleToken() { return battleTokenSpecified; }
    private void ResetbattleToken() { battleTokenSpecified = false; }
    
    /// <summary>
    /// p1 and p2 (fields 4 and 5), h1 and h2 (fields 6 and 7) and f1 and f2 (fields 8 and 9) all
    /// follow the battleId rules: null means absent and reads as "".
    /// </summary>
    private string _p1;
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
    
    private string _p2;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"p2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string p2
    {
      get { return _p2 ?? ""; }
      set { _p2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool p2Specified
    {
      get { return _p2 != null; }
      set { if (value == (_p2 == null)) _p2 = value ? this.p2 : null; }
    }
    private bool ShouldSerializep2() { return p2Specified; }
    private void Resetp2() { p2Specified = false; }
    
    private string _h1;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"h1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string h1
    {
      get { return _h1 ?? ""; }
      set { _h1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool h1Specified
    {
      get { return _h1 != null; }
      set { if (value == (_h1 == null)) _h1 = value ? this.h1 : null; }
    }
    private bool ShouldSerializeh1() { return h1Specified; }
    private void Reseth1() { h1Specified = false; }
    
    private string _h2;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"h2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string h2
    {
      get { return _h2 ?? ""; }
      set { _h2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool h2Specified
    {
      get { return _h2 != null; }
      set { if (value == (_h2 == null)) _h2 = value ? this.h2 : null; }
    }
    private bool ShouldSerializeh2() { return h2Specified; }
    private void Reseth2() { h2Specified = false; }
    
    private string _f1;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"f1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string f1
    {
      get { return _f1 ?? ""; }
      set { _f1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool f1Specified
    {
      get { return _f1 != null; }
      set { if (value == (_f1 == null)) _f1 = value ? this.f1 : null; }
    }
    private bool ShouldSerializef1() { return f1Specified; }
    private void Resetf1() { f1Specified = false; }
    
    private string _f2;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"f2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string f2
    {
      get { return _f2 ?? ""; }
      set { _f2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool f2Specified
    {
      get { return _f2 != null; }
      set { if (value == (_f2 == null)) _f2 = value ? this.f2 : null; }
    }
    private bool ShouldSerializef2() { return f2Specified; }
    private void Resetf2() { f2Specified = false; }
    
    /// <summary>
    /// Field 10 is a string with the same presence rules as battleId.
    /// </summary>
    private string _metaVisual;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"metaVisual", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string metaVisual
    {
      get { return _metaVisual ?? ""; }
      set { _metaVisual = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool metaVisualSpecified
    {
      get { return _metaVisual != null; }
      set { if (value == (_metaVisual == null)) _metaVisual = value ? this.metaVisual : null; }
    }
    private bool ShouldSerializemetaVisual() { return metaVisualSpecified; }
    private void ResetmetaVisual() { metaVisualSpecified = false; }
    
    /// <summary>
    /// Unsigned fields 11 to 13 are also written as varints under TwosComplement. A uint has no
    /// sign extension, so the largest value, 4294967295, takes five bytes.
    /// </summary>
    private uint? _forceBaseReport;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"forceBaseReport", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint forceBaseReport
    {
      get { return _forceBaseReport ?? default(uint); }
      set { _forceBaseReport = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool forceBaseReportSpecified
    {
      get { return _forceBaseReport != null; }
      // The (uint?) cast gives both branches of the conditional the same type, so null can be
      // stored.
      set { if (value == (_forceBaseReport == null)) _forceBaseReport = value ? this.forceBaseReport : (uint?)null; }
    }
    private bool ShouldSerializeforceBaseReport() { return forceBaseReportSpecified; }
    private void ResetforceBaseReport() { forceBaseReportSpecified = false; }
    
    /// <summary>
    /// Follows the same presence rules as forceBaseReport: an unset value reads 0 and field 12 is
    /// not written.
    /// </summary>
    private uint? _slots1;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"slots1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint slots1
    {
      get { return _slots1 ?? default(uint); }
      set { _slots1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slots1Specified
    {
      get { return _slots1 != null; }
      set { if (value == (_slots1 == null)) _slots1 = value ? this.slots1 : (uint?)null; }
    }
    private bool ShouldSerializeslots1() { return slots1Specified; }
    private void Resetslots1() { slots1Specified = false; }
    
    /// <summary>
    /// Field 13 works the same way as field 12: absent until assigned or switched on, and 0 when
    /// read while absent.
    /// </summary>
    private uint? _slots2;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"slots2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint slots2
    {
      get { return _slots2 ?? default(uint); }
      set { _slots2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slots2Specified
    {
      get { return _slots2 != null; }
      set { if (value == (_slots2 == null)) _slots2 = value ? this.slots2 : (uint?)null; }
    }
    private bool ShouldSerializeslots2() { return slots2Specified; }
    private void Resetslots2() { slots2Specified = false; }
    
    /// <summary>
    /// When createIfMissing is true and nothing is stored yet, the Extensible helper creates the
    /// extension and stores it through the ref field. It holds wire fields with no matching
    /// property so they can be written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
