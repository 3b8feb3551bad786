/*
 * Holds five optional values that protobuf-net serializes under tags 1 to 5. A nullable backing
 * field for each value records whether it was set, so an unset field is left out of the output
 * rather than written as zero. The Specified properties expose and toggle that presence, the
 * private ShouldSerialize and Reset methods pass it to the serializer, and fields with undeclared
 * tags are kept in an extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace game.combat.comms
{
    [Serializable]
    [ProtoContract(Name = @"UDPhandshake")]
    public class UDPhandshake : IExtensible
    {
        /// <summary>
        /// Null means never set; the port getter then reports 0.
        /// </summary>
        private uint? _port;
        private bool? _close;
        private uint? _testpacketsize;
        /// <summary>
        /// Unlike the other fields, the array reference itself marks presence, so there is no
        /// separate default.
        /// </summary>
        private byte[] _dummystring;
        private uint? _pingInterval;

        /// <summary>
        /// TwosComplement writes a plain varint, so a uint takes one to five bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"port", DataFormat = DataFormat.TwosComplement)]
        public uint port
        {
            // An unset field also reads as 0, so only portSpecified tells absence from an explicit
            // zero.
            get { return _port?? default(uint); }
            set { _port = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool portSpecified
        {
            get { return _port != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // unset field stores 0, setting false clears it, and a matching request keeps the
            // stored value.
            set { if (value == (_port == null)) _port = value ? this.port : (uint?)null; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"close", DataFormat = DataFormat.Default)]
        public bool close
        {
            get { return _close?? default(bool); }
            set { _close = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool closeSpecified
        {
            get { return _close != null; }
            set { if (value == (_close == null)) _close = value ? this.close : (bool?)null; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"testpacketsize", DataFormat = DataFormat.TwosComplement)]
        public uint testpacketsize
        {
            get { return _testpacketsize?? default(uint); }
            set { _testpacketsize = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool testpacketsizeSpecified
        {
            get { return _testpacketsize != null; }
            set { if (value == (_testpacketsize == null)) _testpacketsize = value ? this.testpacketsize : (uint?)null; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"dummystring", DataFormat = DataFormat.Default)]
        public byte[] dummystring
        {
            get {
                return _dummystring;
            }
            set { _dummystring = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool dummystringSpecified
        {
            get { return _dummystring != null; }
            // Setting true while the array is null stores null again, so the field stays
            // unspecified until an array is assigned.
            set { if (value == (_dummystring == null)) _dummystring = value ? this.dummystring : null; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"pingInterval", DataFormat = DataFormat.TwosComplement)]
        public uint pingInterval
        {
            get { return _pingInterval?? default(uint); }
            set { _pingInterval = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool pingIntervalSpecified
        {
            get { return _pingInterval != null; }
            set { if (value == (_pingInterval == null)) _pingInterval = value ? this.pingInterval : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net finds these private methods by name to decide whether to write a field and
        /// how to clear it.
        /// </summary>
        private bool ShouldSerializeport() { return portSpecified; }
        private void Resetport() { portSpecified = false; }
        private bool ShouldSerializeclose() { return closeSpecified; }
        private void Resetclose() { closeSpecified = false; }
        private bool ShouldSerializetestpacketsize() { return testpacketsizeSpecified; }
        private void Resettestpacketsize() { testpacketsizeSpecified = false; }
        private bool ShouldSerializedummystring() { return dummystringSpecified; }
        private void Resetdummystring() { dummystringSpecified = false; }
        private bool ShouldSerializepingInterval() { return pingIntervalSpecified; }
        private void ResetpingInterval() { pingIntervalSpecified = false; }

        /// <summary>
        /// Keeps fields read from the wire whose tags this class does not declare, so they survive
        /// a read and rewrite; created on first request only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
