/*
 * Defines a protobuf-net message for one combat entity's state. It carries health and shield
 * values, flags, timers, weapon names and fire-arc numbers, plus nested lists of ComponentState
 * and BuffSwitch entries. Each optional scalar sits in a nullable backing field, so an absent
 * field can be told apart from one set to its default. The public property hides the null by
 * returning a default, while the paired Specified property and the ShouldSerialize and Reset
 * methods expose and control presence for the serializer. Lists are created once and filled in
 * place, and unknown fields are kept through the IExtensible extension object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace game.combat.comms
{
	/// <summary>
	/// Serializable also allows runtime serialization. ProtoContract maps the class to the wire
	/// message, where each ProtoMember number, not the property name or its order, identifies a
	/// field. Changing a number stops already-encoded data from decoding into the same member.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CombatEntityState")]
	public class CombatEntityState : IExtensible
	{
		/// <summary>
		/// Null means the field was never set or never received. Every optional member below
		/// repeats this nullable-backing pattern, so these notes apply to each of them.
		/// </summary>
		private uint? _serverInd;
		/// <summary>
		/// TwosComplement on an unsigned value writes a plain varint, so 0 to 127 takes one byte
		/// and larger values grow by one byte per seven bits.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"serverInd", DataFormat = DataFormat.TwosComplement)]
		public uint serverInd
		{
			// An absent field reads as 0, the same as an explicit 0, so callers that must tell
			// them apart have to check serverIndSpecified.
			get { return _serverInd ?? default(uint); }
			// Any assignment, including 0, marks the field present so it will be written.
			set { _serverInd = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool serverIndSpecified
		{
			get { return _serverInd != null; }
			// The assignment runs only when the request changes presence. With _serverInd null,
			// setting true stores the getter's value 0 and makes the field present. With
			// _serverInd at 7, setting false clears it to null. Setting true on 7, or false on
			// null, leaves it unchanged.
			set { if (value == (_serverInd == null))_serverInd = value ? serverInd : (uint?)null; }
		}
		/// <summary>
		/// protobuf-net finds this private method by its ShouldSerialize prefix and writes field 1
		/// only when it returns true, so absent fields add no bytes to the message.
		/// </summary>
		private bool ShouldSerializeserverInd() { return serverIndSpecified; }
		/// <summary>
		/// Clears presence through the Specified setter, returning the field to the absent state.
		/// </summary>
		private void ResetserverInd() { serverIndSpecified = false; }

		private float? _health;
		/// <summary>
		/// FixedSize writes the float as four bytes whatever its value.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"health", DataFormat = DataFormat.FixedSize)]
		public float health
		{
			get { return _health ?? default(float); }
			set { _health = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool healthSpecified
		{
			get { return _health != null; }
			set { if (value == (_health == null))_health = value ? health : (float?)null; }
		}
		private bool ShouldSerializehealth() { return healthSpecified; }
		private void Resethealth() { healthSpecified = false; }

		private float? _shieldHealth;
		[ProtoMember(3, IsRequired = false, Name=@"shieldHealth", DataFormat = DataFormat.FixedSize)]
		public float shieldHealth
		{
			get { return _shieldHealth ?? default(float); }
			set { _shieldHealth = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool shieldHealthSpecified
		{
			get { return _shieldHealth != null; }
			set { if (value == (_shieldHealth == null))_shieldHealth = value ? shieldHealth : (float?)null; }
		}
		private bool ShouldSerializeshieldHealth() { return shieldHealthSpecified; }
		private void ResetshieldHealth() { shieldHealthSpecified = false; }

		private bool? _shieldOverloaded;
		/// <summary>
		/// A bool is written as a varint of 0 or 1.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"shieldOverloaded", DataFormat = DataFormat.Default)]
		public bool shieldOverloaded
		{
			get { return _shieldOverloaded ?? default(bool); }
			set { _shieldOverloaded = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool shieldOverloadedSpecified
		{
			get { return _shieldOverloaded != null; }
			set { if (value == (_shieldOverloaded == null))_shieldOverloaded = value ? shieldOverloaded : (bool?)null; }
		}
		private bool ShouldSerializeshieldOverloaded() { return shieldOverloadedSpecified; }
		private void ResetshieldOverloaded() { shieldOverloadedSpecified = false; }

		/// <summary>
		/// The list is readonly and getter-only: it is created with the object and the deserializer
		/// adds decoded entries into it, so it is empty, never null, when no entries arrive.
		/// Repeated fields have no Specified flag, and an empty list writes nothing.
		/// </summary>
		private readonly List<ComponentState> _components = new List<ComponentState>();
		[ProtoMember(5, Name=@"components", DataFormat = DataFormat.Default)]
		public List<ComponentState> components
		{
			get { return _components; }
		}

		private bool? _hasEscaped;
		[ProtoMember(6, IsRequired = false, Name=@"hasEscaped", DataFormat = DataFormat.Default)]
		public bool hasEscaped
		{
			get { return _hasEscaped ?? default(bool); }
			set { _hasEscaped = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool hasEscapedSpecified
		{
			get { return _hasEscaped != null; }
			set { if (value == (_hasEscaped == null))_hasEscaped = value ? hasEscaped : (bool?)null; }
		}
		private bool ShouldSerializehasEscaped() { return hasEscapedSpecified; }
		private void ResethasEscaped() { hasEscapedSpecified = false; }

		private uint? _groupIndex;
		[ProtoMember(7, IsRequired = false, Name=@"groupIndex", DataFormat = DataFormat.TwosComplement)]
		public uint groupIndex
		{
			get { return _groupIndex ?? default(uint); }
			set { _groupIndex = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool groupIndexSpecified
		{
			get { return _groupIndex != null; }
			set { if (value == (_groupIndex == null))_groupIndex = value ? groupIndex : (uint?)null; }
		}
		private bool ShouldSerializegroupIndex() { return groupIndexSpecified; }
		private void ResetgroupIndex() { groupIndexSpecified = false; }

		/// <summary>
		/// Values travel as their numeric Value, so the names and numbers here must stay unchanged
		/// for already-encoded values to decode to the same members.
		/// </summary>
		[ProtoContract(Name=@"HitState")]
		public enum HitState
		{
			[global::ProtoBuf.ProtoEnum(Name="HIT_NONE", Value=0)]
			HIT_NONE = 0,
			[global::ProtoBuf.ProtoEnum(Name="HIT_BY_PROJECTILE", Value=1)]
			HIT_BY_PROJECTILE = 1,
			[global::ProtoBuf.ProtoEnum(Name="HIT_FRIENDLY", Value=2)]
			HIT_FRIENDLY = 2,
			[global::ProtoBuf.ProtoEnum(Name="HIT_AOE_DAMAGE", Value=3)]
			HIT_AOE_DAMAGE = 3
		}

		private CombatEntityState.HitState? _hit;
		/// <summary>
		/// Written as a varint of the enum's number.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name=@"hit", DataFormat = DataFormat.TwosComplement)]
		public CombatEntityState.HitState hit
		{
			// An absent hit reads as HIT_NONE, so a message without field 8 looks the same as one
			// sending HIT_NONE unless hitSpecified is checked.
			get { return _hit ?? CombatEntityState.HitState.HIT_NONE; }
			set { _hit = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool hitSpecified
		{
			get { return _hit != null; }
			set { if (value == (_hit == null))_hit = value ? hit : (CombatEntityState.HitState?)null; }
		}
		private bool ShouldSerializehit() { return hitSpecified; }
		private void Resethit() { hitSpecified = false; }

		private uint? _shieldDeathWeaponWarmupTime;
		[ProtoMember(9, IsRequired = false, Name=@"shieldDeathWeaponWarmupTime", DataFormat = DataFormat.TwosComplement)]
		public uint shieldDeathWeaponWarmupTime
		{
			get { return _shieldDeathWeaponWarmupTime ?? default(uint); }
			set { _shieldDeathWeaponWarmupTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool shieldDeathWeaponWarmupTimeSpecified
		{
			get { return _shieldDeathWeaponWarmupTime != null; }
			set { if (value == (_shieldDeathWeaponWarmupTime == null))_shieldDeathWeaponWarmupTime = value ? shieldDeathWeaponWarmupTime : (uint?)null; }
		}
		private bool ShouldSerializeshieldDeathWeaponWarmupTime() { return shieldDeathWeaponWarmupTimeSpecified; }
		private void ResetshieldDeathWeaponWarmupTime() { shieldDeathWeaponWarmupTimeSpecified = false; }

		private uint? _healthWeaponWarmupTime;
		[ProtoMember(10, IsRequired = false, Name=@"healthWeaponWarmupTime", DataFormat = DataFormat.TwosComplement)]
		public uint healthWeaponWarmupTime
		{
			get { return _healthWeaponWarmupTime ?? default(uint); }
			set { _healthWeaponWarmupTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool healthWeaponWarmupTimeSpecified
		{
			get { return _healthWeaponWarmupTime != null; }
			set { if (value == (_healthWeaponWarmupTime == null))_healthWeaponWarmupTime = value ? healthWeaponWarmupTime : (uint?)null; }
		}
		private bool ShouldSerializehealthWeaponWarmupTime() { return healthWeaponWarmupTimeSpecified; }
		private void ResethealthWeaponWarmupTime() { healthWeaponWarmupTimeSpecified = false; }

		/// <summary>
		/// Field 12 uses the same in-place list pattern as components.
		/// </summary>
		private readonly List<BuffSwitch> _buffs = new List<BuffSwitch>();
		[ProtoMember(12, Name=@"buffs", DataFormat = DataFormat.Default)]
		public List<BuffSwitch> buffs
		{
			get { return _buffs; }
		}

		private uint? _maxHealth;
		/// <summary>
		/// Unlike health, this is an unsigned varint, so it carries only whole, non-negative
		/// values.
		/// </summary>
		[ProtoMember(14, IsRequired = false, Name=@"maxHealth", DataFormat = DataFormat.TwosComplement)]
		public uint maxHealth
		{
			get { return _maxHealth ?? default(uint); }
			set { _maxHealth = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool maxHealthSpecified
		{
			get { return _maxHealth != null; }
			set { if (value == (_maxHealth == null))_maxHealth = value ? maxHealth : (uint?)null; }
		}
		private bool ShouldSerializemaxHealth() { return maxHealthSpecified; }
		private void ResetmaxHealth() { maxHealthSpecified = false; }

		/// <summary>
		/// Strings use null in the backing field to mark absence, just as the nullable value types
		/// do.
		/// </summary>
		private string _typeId;
		[ProtoMember(15, IsRequired = false, Name=@"typeId", DataFormat = DataFormat.Default)]
		public string typeId
		{
			// An absent typeId reads as an empty string. Assigning "" still marks it present, so
			// typeIdSpecified is the only way to tell the two apart.
			get { return _typeId ?? ""; }
			set { _typeId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool typeIdSpecified
		{
			get { return _typeId != null; }
			// Setting true on an absent string stores the getter's fallback "" and makes the field
			// present.
			set { if (value == (_typeId == null))_typeId = value ? typeId : null; }
		}
		private bool ShouldSerializetypeId() { return typeIdSpecified; }
		private void ResettypeId() { typeIdSpecified = false; }

		private float? _dbgHealth;
		[ProtoMember(16, IsRequired = false, Name=@"dbgHealth", DataFormat = DataFormat.FixedSize)]
		public float dbgHealth
		{
			get { return _dbgHealth ?? default(float); }
			set { _dbgHealth = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool dbgHealthSpecified
		{
			get { return _dbgHealth != null; }
			set { if (value == (_dbgHealth == null))_dbgHealth = value ? dbgHealth : (float?)null; }
		}
		private bool ShouldSerializedbgHealth() { return dbgHealthSpecified; }
		private void ResetdbgHealth() { dbgHealthSpecified = false; }

		private float? _dbgShieldHealth;
		[ProtoMember(17, IsRequired = false, Name=@"dbgShieldHealth", DataFormat = DataFormat.FixedSize)]
		public float dbgShieldHealth
		{
			get { return _dbgShieldHealth ?? default(float); }
			set { _dbgShieldHealth = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool dbgShieldHealthSpecified
		{
			get { return _dbgShieldHealth != null; }
			set { if (value == (_dbgShieldHealth == null))_dbgShieldHealth = value ? dbgShieldHealth : (float?)null; }
		}
		private bool ShouldSerializedbgShieldHealth() { return dbgShieldHealthSpecified; }
		private void ResetdbgShieldHealth() { dbgShieldHealthSpecified = false; }

		private float? _dbgDPS;
		[ProtoMember(18, IsRequired = false, Name=@"dbgDPS", DataFormat = DataFormat.FixedSize)]
		public float dbgDPS
		{
			get { return _dbgDPS ?? default(float); }
			set { _dbgDPS = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool dbgDPSSpecified
		{
			get { return _dbgDPS != null; }
			set { if (value == (_dbgDPS == null))_dbgDPS = value ? dbgDPS : (float?)null; }
		}
		private bool ShouldSerializedbgDPS() { return dbgDPSSpecified; }
		private void ResetdbgDPS() { dbgDPSSpecified = false; }

		private string _onShieldDeathWeapon;
		[ProtoMember(25, IsRequired = false, Name=@"onShieldDeathWeapon", DataFormat = DataFormat.Default)]
		public string onShieldDeathWeapon
		{
			get { return _onShieldDeathWeapon ?? ""; }
			set { _onShieldDeathWeapon = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool onShieldDeathWeaponSpecified
		{
			get { return _onShieldDeathWeapon != null; }
			set { if (value == (_onShieldDeathWeapon == null))_onShieldDeathWeapon = value ? onShieldDeathWeapon : null; }
		}
		private bool ShouldSerializeonShieldDeathWeapon() { return onShieldDeathWeaponSpecified; }
		private void ResetonShieldDeathWeapon() { onShieldDeathWeaponSpecified = false; }

		private string _onHealthWeapon;
		[ProtoMember(26, IsRequired = false, Name=@"onHealthWeapon", DataFormat = DataFormat.Default)]
		public string onHealthWeapon
		{
			get { return _onHealthWeapon ?? ""; }
			set { _onHealthWeapon = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool onHealthWeaponSpecified
		{
			get { return _onHealthWeapon != null; }
			set { if (value == (_onHealthWeapon == null))_onHealthWeapon = value ? onHealthWeapon : null; }
		}
		private bool ShouldSerializeonHealthWeapon() { return onHealthWeaponSpecified; }
		private void ResetonHealthWeapon() { onHealthWeaponSpecified = false; }

		private float? _fireArcX;
		[ProtoMember(27, IsRequired = false, Name=@"fireArcX", DataFormat = DataFormat.FixedSize)]
		public float fireArcX
		{
			get { return _fireArcX ?? default(float); }
			set { _fireArcX = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fireArcXSpecified
		{
			get { return _fireArcX != null; }
			set { if (value == (_fireArcX == null))_fireArcX = value ? fireArcX : (float?)null; }
		}
		private bool ShouldSerializefireArcX() { return fireArcXSpecified; }
		private void ResetfireArcX() { fireArcXSpecified = false; }

		private float? _fireArcY;
		[ProtoMember(28, IsRequired = false, Name=@"fireArcY", DataFormat = DataFormat.FixedSize)]
		public float fireArcY
		{
			get { return _fireArcY ?? default(float); }
			set { _fireArcY = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fireArcYSpecified
		{
			get { return _fireArcY != null; }
			set { if (value == (_fireArcY == null))_fireArcY = value ? fireArcY : (float?)null; }
		}
		private bool ShouldSerializefireArcY() { return fireArcYSpecified; }
		private void ResetfireArcY() { fireArcYSpecified = false; }

		private float? _fireArcBaseRadius;
		[ProtoMember(29, IsRequired = false, Name=@"fireArcBaseRadius", DataFormat = DataFormat.FixedSize)]
		public float fireArcBaseRadius
		{
			get { return _fireArcBaseRadius ?? default(float); }
			set { _fireArcBaseRadius = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fireArcBaseRadiusSpecified
		{
			get { return _fireArcBaseRadius != null; }
			set { if (value == (_fireArcBaseRadius == null))_fireArcBaseRadius = value ? fireArcBaseRadius : (float?)null; }
		}
		private bool ShouldSerializefireArcBaseRadius() { return fireArcBaseRadiusSpecified; }
		private void ResetfireArcBaseRadius() { fireArcBaseRadiusSpecified = false; }

		/// <summary>
		/// Holds fields that arrive with numbers not declared in this class, so they survive a
		/// decode and re-encode instead of being dropped. It stays null until something asks for it
		/// with createIfMissing set.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation that protobuf-net calls through IExtensible.
		/// Extensible.GetExtensionObject creates the backing object on demand only when
		/// createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
