/*
 * Defines the protobuf-net message a combat client sends. It holds a set of optional sub-messages,
 * one per kind of request such as connecting, readiness, AI mode, leaving, markers, pings, debug
 * actions, the UDP handshake reply and the tutorial. It also carries a repeated list of unit
 * commands and two optional booleans. Each member's ProtoMember number is its wire tag. Absent
 * members are left null or unset so they are not written. An extension object keeps any fields
 * this class does not declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

// WARNING:
// This file was generated. Manual changes are pointless
// They will not be maintained.

namespace game.combat.comms.client {
    /// <summary>
    /// The contract name and each member's tag number must match what the other side expects.
    /// Renumbering a member makes old and new peers misread that field. Tags 10–13 and 19–69 are
    /// not assigned in this class.
    /// </summary>
    [Serializable(), ProtoContract(Name=@"Command")]
    public class Command : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Like every sub-message field here, this starts as null. Together with
        /// DefaultValue(null), a null member is skipped when serializing and reads back as null.
        /// </summary>
        private Connect _connect = null;
        [ProtoMember(1, IsRequired = false, Name=@"connect", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Connect connect
        {
            get { return _connect; }
            set { _connect = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter. On deserialize, protobuf-net adds the decoded
        /// items to this existing instance, so the list is never null. An empty list writes nothing
        /// to the wire.
        /// </summary>
        private readonly List<UnitCommand> _unitCommands = new List<UnitCommand>();
        [ProtoMember(2, Name=@"unitCommands", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<UnitCommand> unitCommands
        {
            get { return _unitCommands; }
        }
        private ClientReady _clientReady = null;
        [ProtoMember(3, IsRequired = false, Name = @"clientReady", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ClientReady clientReady
        {
            get { return _clientReady; }
            set { _clientReady = value; }
        }
        private AIMode _setAIMode = null;
        [ProtoMember(4, IsRequired = false, Name = @"setAIMode", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AIMode setAIMode
        {
            get { return _setAIMode; }
            set { _setAIMode = value; }
        }
        private MaxDamage _setMaxDamage = null;
        [ProtoMember(5, IsRequired = false, Name = @"setMaxDamage", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MaxDamage setMaxDamage
        {
            get { return _setMaxDamage; }
            set { _setMaxDamage = value; }
        }
        private DebugStopBattle _debugStopBattle = null;
        [ProtoMember(6, IsRequired = false, Name = @"debugStopBattle", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public DebugStopBattle debugStopBattle
        {
            get { return _debugStopBattle; }
            set { _debugStopBattle = value; }
        }
        private LeaveBattle _leaveBattle = null;
        [ProtoMember(7, IsRequired = false, Name = @"leaveBattle", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public LeaveBattle leaveBattle
        {
            get { return _leaveBattle; }
            set { _leaveBattle = value; }
        }
        private MapMarker _mapMarker = null;
        [ProtoMember(8, IsRequired = false, Name = @"mapMarker", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MapMarker mapMarker
        {
            get { return _mapMarker; }
            set { _mapMarker = value; }
        }
        private DebugDamageFleet _debugDamageFleet = null;
        [ProtoMember(9, IsRequired = false, Name = @"debugDamageFleet", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public DebugDamageFleet debugDamageFleet
        {
            get { return _debugDamageFleet; }
            set { _debugDamageFleet = value; }
        }
        private DebugRestart _debugRestartCommand = null;
        [ProtoMember(14, IsRequired = false, Name = @"debugRestartCommand", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public DebugRestart debugRestartCommand
        {
            get { return _debugRestartCommand; }
            set { _debugRestartCommand = value; }
        }
        private PingPong _pingCommand = null;
        [ProtoMember(15, IsRequired = false, Name = @"pingCommand", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public PingPong pingCommand
        {
            get { return _pingCommand; }
            set { _pingCommand = value; }
        }
        /// <summary>
        /// The nullable backing field separates "not sent" from "sent as false". When unset, the
        /// getter still returns false, so callers must check syncSpeedSpecified to tell the two
        /// apart.
        /// </summary>
        private bool? _syncSpeed;
        [ProtoMember(16, IsRequired = false, Name = @"syncSpeed", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool syncSpeed
        {
            get { return _syncSpeed ?? default(bool); }
            set { _syncSpeed = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool syncSpeedSpecified
        {
            get { return _syncSpeed != null; }
            // The assignment runs only when the requested state differs from the current one. For
            // example, with _syncSpeed null, setting true stores syncSpeed, which is false. With
            // _syncSpeed set, setting false clears it to null. Setting true while a value is
            // already present keeps that value.
            set { if (value == (_syncSpeed == null)) _syncSpeed = value ? syncSpeed : (bool?)null; }
        }
        /// <summary>
        /// protobuf-net and the component model find these by name. The field is written only while
        /// a value is present, and Reset clears it back to absent.
        /// </summary>
        private bool ShouldSerializesyncSpeed() { return syncSpeedSpecified; }
        private void ResetsyncSpeed() { syncSpeedSpecified = false; }

        /// <summary>
        /// Works like syncSpeed but on tag 17, with the same getter default of false and the same
        /// presence tracking.
        /// </summary>
        private bool? _syncRotSpeed;
        [ProtoMember(17, IsRequired = false, Name = @"syncRotSpeed", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool syncRotSpeed
        {
            get { return _syncRotSpeed ?? default(bool); }
            set { _syncRotSpeed = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool syncRotSpeedSpecified
        {
            get { return _syncRotSpeed != null; }
            set { if (value == (_syncRotSpeed == null)) _syncRotSpeed = value ? syncRotSpeed : (bool?)null; }
        }
        private bool ShouldSerializesyncRotSpeed() { return syncRotSpeedSpecified; }
        private void ResetsyncRotSpeed() { syncRotSpeedSpecified = false; }

        private UDPhandshakeResponse _udpResponse = null;
        [ProtoMember(18, IsRequired = false, Name = @"udpResponse", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public UDPhandshakeResponse udpResponse
        {
            get { return _udpResponse; }
            set { _udpResponse = value; }
        }
        private Tutorial _tutorial = null;
        /// <summary>
        /// Tag 70 stands far apart from the other tags. Any new member needs a tag number not used
        /// elsewhere in this class.
        /// </summary>
        [ProtoMember(70, IsRequired = false, Name = @"tutorial", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Tutorial tutorial
        {
            get { return _tutorial; }
            set { _tutorial = value; }
        }
        /// <summary>
        /// Holds fields read from the wire that this class does not declare, so they survive a
        /// deserialize-then-serialize round trip. GetExtensionObject creates it lazily only when
        /// createIfMissing is true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
