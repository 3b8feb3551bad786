/*
 * Defines a protobuf-net message with two required fields, a float and an int, plus a repeated
 * list of ShipState entries and a slot for unknown fields.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace game.combat.comms
{
	[Serializable, ProtoContract(Name=@"CombatState")]
	public class CombatState : IExtensible
	{
		private float _deltaTime;
		/// <summary>
		/// IsRequired means these fields are always written, even when 0, and they have no
		/// Specified flag.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"deltaTime", DataFormat = DataFormat.FixedSize)]
		public float deltaTime
		{
			get { return _deltaTime; }
			set { _deltaTime = value; }
		}

		private int _playerId;
		[ProtoMember(2, IsRequired = true, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
		public int playerId
		{
			get { return _playerId; }
			set { _playerId = value; }
		}

		private readonly List<ShipState> _shipStates = new List<ShipState>();
		[ProtoMember(3, Name=@"shipStates", DataFormat = DataFormat.Default)]
		public List<ShipState> shipStates
		{
			get { return _shipStates; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
