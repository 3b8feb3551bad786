/*
 * Writes protocol messages with the CalvoLio TypeModel and reads them back, checking that nested,
 * repeated and unset optional fields survive. It also checks that the bytes match a fresh
 * protobuf-net RuntimeTypeModel built from the same contract attributes. Bytes writes one message
 * into a MemoryStream, and RoundTrip deserializes those bytes back as T with the same model. Two
 * tests feed hand-built byte arrays to show how an undefined enum value and an unknown field are
 * treated.
 */
using System.IO;
using System.Linq;
using com.belvora.net.proto;
using game.combat.comms;
using game.combat.comms.client;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Messages written and read through the precompiled CalvoLio model, compared with protobuf-net's
	/// own runtime model over the same contracts.
	/// </summary>
	public class ContractTests
	{
		/// <summary>
		/// Static, so one model object serves every test instance of the class.
		/// </summary>
		static readonly CalvoLio Model = new CalvoLio();

		static byte[] Bytes(TypeModel model, object msg)
		{
			var stream = new MemoryStream();
			model.Serialize(stream, msg);
			return stream.ToArray();
		}

		static T RoundTrip<T>(T msg)
		{
			var stream = new MemoryStream(Bytes(Model, msg));
			// Passing null as the existing value makes Deserialize create a new T instead of
			// merging into an object.
			return (T)Model.Deserialize(stream, null, typeof(T));
		}

		[Fact]
		public void GatewayMessageWithNestedAndRepeatedFieldsRoundTripsLengthPrefixed()
		{
			var user = new UserInfo { authType = "guest", clientVersion = 42, socialNetwork = SocialNetwork.gpl };
			user.connectInfo.Add(new ConnectFunnel { stage = "dns", result = true, hostname = "localhost" });
			user.connectInfo.Add(new ConnectFunnel { stage = "tcp", result = false });
			var api = new GPFrameworkApiMessage { correlationId = "c7", endpointId = "credits" };
			api.@params.AddRange(new[] { "a", "b" });

			var stream = new MemoryStream();
			// A Base128 prefix with field number 0 writes only the varint length. This lets two
			// message types share one stream, and each DeserializeWithLengthPrefix then reads
			// exactly one message, in write order.
			Model.SerializeWithLengthPrefix(stream, user, typeof(UserInfo), PrefixStyle.Base128, 0);
			Model.SerializeWithLengthPrefix(stream, api, typeof(GPFrameworkApiMessage), PrefixStyle.Base128, 0);
			stream.Position = 0;
			var userBack = (UserInfo)Model.DeserializeWithLengthPrefix(stream, null, typeof(UserInfo), PrefixStyle.Base128, 0);
			var apiBack = (GPFrameworkApiMessage)Model.DeserializeWithLengthPrefix(stream, null, typeof(GPFrameworkApiMessage), PrefixStyle.Base128, 0);

			Assert.Equal(new[] { "dns", "tcp" }, userBack.connectInfo.Select(c => c.stage));
			Assert.Equal("localhost", userBack.connectInfo[0].hostname);
			// The second funnel never set hostname, so the field was not written and its Specified
			// flag reads false after the round trip.
			Assert.False(userBack.connectInfo[1].hostnameSpecified);
			Assert.Equal(42, userBack.clientVersion);
			Assert.Equal(new[] { "a", "b" }, apiBack.@params);
			Assert.Equal("credits", apiBack.endpointId);
			// Identical arrays mean Model chooses the same field order and wire types as the
			// attribute-driven runtime model.
			Assert.Equal(Bytes(RuntimeTypeModel.Create(), user), Bytes(Model, user));
			Assert.Equal(Bytes(RuntimeTypeModel.Create(), api), Bytes(Model, api));
		}

		[Fact]
		public void DeepCombatMessagesRoundTripWithProtobufNetsBytes()
		{
			var command = new Command();
			command.unitCommands.Add(new UnitCommand { unit = 3, move = new Move { x = 1.5f, y = -2f, strafe = true } });
			var battle = new BattleState { time = 9, isfullstate = true };
			var player = new PlayerState { userid = 11, fleetstate = new FleetState() };
			player.fleetstate.shipstates.Add(new ShipState { x = 4f, tag = "hull", entity = new CombatEntityState { health = 0.5f } });
			battle.playerstates.Add(player);

			var commandBack = RoundTrip(command);
			var battleBack = RoundTrip(battle);

			Assert.Equal(1.5f, commandBack.unitCommands[0].move.x);
			Assert.True(commandBack.unitCommands[0].move.strafe);
			// direction was never assigned on Move, so it stays unspecified after the round trip.
			Assert.False(commandBack.unitCommands[0].move.directionSpecified);
			var ship = battleBack.playerstates[0].fleetstate.shipstates[0];
			Assert.Equal("hull", ship.tag);
			Assert.Equal(0.5f, ship.entity.health);
			Assert.True(battleBack.isfullstate);
			Assert.Equal(Bytes(RuntimeTypeModel.Create(), command), Bytes(Model, command));
			Assert.Equal(Bytes(RuntimeTypeModel.Create(), battle), Bytes(Model, battle));
		}

		[Fact]
		public void UnknownErrorCodeFailsTheReadOfErrorResponse()
		{
			// field 1, varint 2203: inside the unit range but no code
			var bytes = new byte[] { 0x08, 0x9B, 0x11 };
			// An enum value that ErrorCodes does not define makes the whole read throw
			// ProtoException rather than store the raw number. The neighbouring value decodes to
			// ATTACK_NO_PLATOONS.
			Assert.Throws<ProtoException>(() => Model.Deserialize(new MemoryStream(bytes), null, typeof(ErrorResponse)));
			var known = (ErrorResponse)Model.Deserialize(new MemoryStream(new byte[] { 0x08, 0x9A, 0x11 }), null, typeof(ErrorResponse));
			Assert.Equal(ErrorCodes.ATTACK_NO_PLATOONS, known.errorCode);
		}

		[Fact]
		public void UnknownFieldSurvivesAReadAndWriteAsExtensionData()
		{
			// msg = "hi", then field 9 (varint 300) that GPBaseMessage does not know
			var bytes = new byte[] { 0x0A, 0x02, (byte)'h', (byte)'i', 0x48, 0xAC, 0x02 };
			var msg = (GPBaseMessage)Model.Deserialize(new MemoryStream(bytes), null, typeof(GPBaseMessage));
			Assert.Equal("hi", msg.msg);
			// Writing the message again yields the original bytes, so the unknown field was kept
			// and re-emitted after msg. Extensible.GetValue reads it back by its field number.
			Assert.Equal(bytes, Bytes(Model, msg));
			Assert.Equal(300, Extensible.GetValue<int>(msg, 9));
		}
	}
}
