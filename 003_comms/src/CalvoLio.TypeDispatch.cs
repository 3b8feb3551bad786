/*
 * Maps a fixed set of 105 message types to integer keys and routes protobuf-net reads and writes
 * through those keys. The knownTypes table gives each type its number. The overridden Serialize
 * and Deserialize methods switch on that number, cast the object to the matching type and call the
 * Write or Read overload that the cast selects. Twelve keys take a detour on the read side through
 * ReadBoxed helpers, which start from default(T) when no existing instance is supplied. No code
 * checks that the table and the two switches agree, so their numbering is kept consistent by hand.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

#pragma warning disable CS0612

public sealed partial class CalvoLio : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// This writes value using the routine for the type registered under key in knownTypes. The key
    /// and the runtime type of value must agree, or the cast throws InvalidCastException before
    /// anything is written. There is no default case, so a key outside 0 to 104 writes nothing and
    /// reports no error. Callers should look up the key from the value's own type and not pass a
    /// number from somewhere else.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest) {
        // Each cast does two jobs. It checks the runtime type of value, and its static type makes
        // overload resolution pick the Write overload for exactly that type. The case number alone
        // therefore decides which writer runs.
        switch(key) {
            // Example: an Action value looks up 0 in knownTypes, lands here, and goes to the Write
            // overload that takes Action.
            case 0: Write((com.belvora.net.proto.Action)value, dest); break;
            // Keys 1, 2, 6, 9, 36 and 37 in the gateway range are read through ReadBoxed helpers,
            // but on the write side they use the same direct cast as every other case. The
            // default(T) substitution exists only in Deserialize.
            case 1: Write((com.belvora.net.proto.ActionHandler)value, dest); break;
            case 2: Write((com.belvora.net.proto.Actions)value, dest); break;
            case 3: Write((com.belvora.net.proto.AuthenticationResponse)value, dest); break;
            case 4: Write((com.belvora.net.proto.ConnectFunnel)value, dest); break;
            case 5: Write((com.belvora.net.proto.DevInfo)value, dest); break;
            case 6: Write((com.belvora.net.proto.ErrorCodes)value, dest); break;
            case 7: Write((com.belvora.net.proto.ErrorResponse)value, dest); break;
            case 8: Write((com.belvora.net.proto.GenericResponse)value, dest); break;
            // Keys in the gateway range follow the case-insensitive alphabetical order of the full
            // type names, which is why GenericResponse takes 8 and GPActions takes 9: "ge" sorts
            // before "gp". Keeping that order for a new type means renumbering every later key in
            // the table and in both switches.
            case 9: Write((com.belvora.net.proto.GPActions)value, dest); break;
            case 10: Write((com.belvora.net.proto.GPBaseMessage)value, dest); break;
            case 11: Write((com.belvora.net.proto.GPBaseResponse)value, dest); break;
            case 12: Write((com.belvora.net.proto.GPCombatBaseResponse)value, dest); break;
            case 13: Write((com.belvora.net.proto.GPCombatCreateBattleRequest)value, dest); break;
            case 14: Write((com.belvora.net.proto.GPCombatCreateTutorialBattleRequest)value, dest); break;
            case 15: Write((com.belvora.net.proto.GPCombatMessage)value, dest); break;
            case 16: Write((com.belvora.net.proto.GPCombatPing)value, dest); break;
            case 17: Write((com.belvora.net.proto.GPCombatPong)value, dest); break;
            case 18: Write((com.belvora.net.proto.GPCombatRequest)value, dest); break;
            case 19: Write((com.belvora.net.proto.GPCombatSectorResponse)value, dest); break;
            case 20: Write((com.belvora.net.proto.GPCombatTestConnection)value, dest); break;
            case 21: Write((com.belvora.net.proto.GPFrameworkApiMessage)value, dest); break;
            case 22: Write((com.belvora.net.proto.GPFrameworkApiResponse)value, dest); break;
            case 23: Write((com.belvora.net.proto.GPGameFlagsStatusResponse)value, dest); break;
            case 24: Write((com.belvora.net.proto.GPGatewayPing)value, dest); break;
            case 25: Write((com.belvora.net.proto.GPGatewayPong)value, dest); break;
            // GPGetGameFlagsStatusRequest lands at 26, three keys after GPGameFlagsStatusResponse
            // at 23. GPGatewayPing and GPGatewayPong share the "gpga" prefix, and "gpgam" sorts
            // before "gpgat", which sorts before "gpge".
            case 26: Write((com.belvora.net.proto.GPGetGameFlagsStatusRequest)value, dest); break;
            case 27: Write((com.belvora.net.proto.GPHelloWorld)value, dest); break;
            case 28: Write((com.belvora.net.proto.GPHydraMessage)value, dest); break;
            case 29: Write((com.belvora.net.proto.GPHydraResponse)value, dest); break;
            case 30: Write((com.belvora.net.proto.GPLogGenericEventMessage)value, dest); break;
            case 31: Write((com.belvora.net.proto.GPPlayerBroadcastLocalisedMessage)value, dest); break;
            case 32: Write((com.belvora.net.proto.GPPlayerBroadcastMessage)value, dest); break;
            case 33: Write((com.belvora.net.proto.GPSectorMessage)value, dest); break;
            case 34: Write((com.belvora.net.proto.GPSectorResponse)value, dest); break;
            case 35: Write((com.belvora.net.proto.GPServerBroadcastMessage)value, dest); break;
            // GPServerBroadcastMessageType at 36 follows GPServerBroadcastMessage at 35. They are
            // distinct types with distinct Write overloads, so each value must be passed under its
            // own key.
            case 36: Write((com.belvora.net.proto.GPServerBroadcastMessageType)value, dest); break;
            case 37: Write((com.belvora.net.proto.SocialNetwork)value, dest); break;
            case 38: Write((com.belvora.net.proto.TimeValue)value, dest); break;
            // UserInfo at 39 closes the gateway range and BaseDesc at 40 opens the combat range.
            // The numbering runs on across namespaces with no gap and no reserved block.
            case 39: Write((com.belvora.net.proto.UserInfo)value, dest); break;
            // From here on, the keys come from the combat namespaces, while keys 0 to 39 are the
            // gateway types. Nested types such as HitState get their own key, one past their
            // containing type.
            case 40: Write((game.combat.comms.BaseDesc)value, dest); break;
            case 41: Write((game.combat.comms.BaseState)value, dest); break;
            case 42: Write((game.combat.comms.BattleConnection)value, dest); break;
            case 43: Write((game.combat.comms.BattleDesc)value, dest); break;
            case 44: Write((game.combat.comms.BattleState)value, dest); break;
            case 45: Write((game.combat.comms.BeamState)value, dest); break;
            case 46: Write((game.combat.comms.BuffSwitch)value, dest); break;
            // The client sub-namespace holds keys 47 to 71. It sorts between BuffSwitch at 46 and
            // CombatEntityDesc at 72 because the ordering ignores case: "buffswitch" sorts before
            // "client", which sorts before "combatentitydesc".
            case 47: Write((game.combat.comms.client.AIMode)value, dest); break;
            case 48: Write((game.combat.comms.client.Attack)value, dest); break;
            case 49: Write((game.combat.comms.client.CancelAction)value, dest); break;
            case 50: Write((game.combat.comms.client.ClientReady)value, dest); break;
            case 51: Write((game.combat.comms.client.Command)value, dest); break;
            case 52: Write((game.combat.comms.client.Connect)value, dest); break;
            case 53: Write((game.combat.comms.client.DebugDamageFleet)value, dest); break;
            case 54: Write((game.combat.comms.client.DebugRestart)value, dest); break;
            case 55: Write((game.combat.comms.client.DebugStopBattle)value, dest); break;
            case 56: Write((game.combat.comms.client.FireActiveAbilitiesWeapon)value, dest); break;
            case 57: Write((game.combat.comms.client.FireAtWillActive)value, dest); break;
            case 58: Write((game.combat.comms.client.GroupIndex)value, dest); break;
            case 59: Write((game.combat.comms.client.LeaveBattle)value, dest); break;
            case 60: Write((game.combat.comms.client.MaxDamage)value, dest); break;
            case 61: Write((game.combat.comms.client.Move)value, dest); break;
            case 62: Write((game.combat.comms.client.PrimaryTarget)value, dest); break;
            case 63: Write((game.combat.comms.client.ResumeScript)value, dest); break;
            case 64: Write((game.combat.comms.client.SetWaitTime)value, dest); break;
            case 65: Write((game.combat.comms.client.Tutorial)value, dest); break;
            case 66: Write((game.combat.comms.client.UDPClientMessage)value, dest); break;
            case 67: Write((game.combat.comms.client.UDPConnect)value, dest); break;
            // UDPhandshakeResponse here belongs to the client namespace, while UDPhandshake at 103
            // belongs to the parent comms namespace. They are different types, and each must be
            // written under its own key.
            case 68: Write((game.combat.comms.client.UDPhandshakeResponse)value, dest); break;
            case 69: Write((game.combat.comms.client.UDPPing)value, dest); break;
            case 70: Write((game.combat.comms.client.UnitCommand)value, dest); break;
            // After WaitTimeOut at 71, the keys return to the parent comms namespace at 72. The
            // comms types are therefore split into two runs, 40 to 46 and 72 to 104, around the
            // client block.
            case 71: Write((game.combat.comms.client.WaitTimeOut)value, dest); break;
            case 72: Write((game.combat.comms.CombatEntityDesc)value, dest); break;
            case 73: Write((game.combat.comms.CombatEntityState)value, dest); break;
            // This is the nested HitState type. It has its own key and is not written as part of
            // key 73.
            case 74: Write((game.combat.comms.CombatEntityState.HitState)value, dest); break;
            case 75: Write((game.combat.comms.CombatModifier)value, dest); break;
            // CombatState at 76, BattleState at 44 and CombatEntityState at 73 are three separate
            // types. The key, not a shared part of the name, decides which cast and which Write
            // overload run.
            case 76: Write((game.combat.comms.CombatState)value, dest); break;
            case 77: Write((game.combat.comms.ComponentDesc)value, dest); break;
            case 78: Write((game.combat.comms.ComponentState)value, dest); break;
            // FireStatus at 79 sits one key past ComponentState at 78. The same pairing holds for
            // MinefieldStatus (86, 87), ExplosionState (93, 94), MovementStatus (96, 97) and
            // StrikersHitState (101, 102). Each of these nested keys is read through its own
            // helper in Deserialize.
            case 79: Write((game.combat.comms.ComponentState.FireStatus)value, dest); break;
            case 80: Write((game.combat.comms.Coord)value, dest); break;
            case 81: Write((game.combat.comms.FinalShipHealth)value, dest); break;
            case 82: Write((game.combat.comms.FleetDesc)value, dest); break;
            case 83: Write((game.combat.comms.FleetState)value, dest); break;
            case 84: Write((game.combat.comms.MapMarker)value, dest); break;
            case 85: Write((game.combat.comms.ModuleDesc)value, dest); break;
            case 86: Write((game.combat.comms.ModuleState)value, dest); break;
            case 87: Write((game.combat.comms.ModuleState.MinefieldStatus)value, dest); break;
            case 88: Write((game.combat.comms.ObstacleState)value, dest); break;
            // PingPong at 89 is a comms type separate from GPCombatPing (16), GPCombatPong (17),
            // GPGatewayPing (24), GPGatewayPong (25) and UDPPing (69). Each has its own key and
            // its own cast.
            case 89: Write((game.combat.comms.PingPong)value, dest); break;
            case 90: Write((game.combat.comms.PlayerDesc)value, dest); break;
            case 91: Write((game.combat.comms.PlayerState)value, dest); break;
            case 92: Write((game.combat.comms.Polygon2DState)value, dest); break;
            case 93: Write((game.combat.comms.ProjectileState)value, dest); break;
            case 94: Write((game.combat.comms.ProjectileState.ExplosionState)value, dest); break;
            case 95: Write((game.combat.comms.ShipDesc)value, dest); break;
            case 96: Write((game.combat.comms.ShipState)value, dest); break;
            case 97: Write((game.combat.comms.ShipState.MovementStatus)value, dest); break;
            case 98: Write((game.combat.comms.SpawnPoint)value, dest); break;
            case 99: Write((game.combat.comms.SpectatorState)value, dest); break;
            case 100: Write((game.combat.comms.Star)value, dest); break;
            case 101: Write((game.combat.comms.StrikersState)value, dest); break;
            case 102: Write((game.combat.comms.StrikersState.StrikersHitState)value, dest); break;
            case 103: Write((game.combat.comms.UDPhandshake)value, dest); break;
            // Example: writing a Vec2 looks up 104 in knownTypes, reaches this case and calls the
            // Vec2 overload of Write. A key of 105 or -1 matches no case, so the switch ends and
            // the method returns without calling anything on dest.
            case 104: Write((game.combat.comms.Vec2)value, dest); break;
        }
    }
    /// <summary>
    /// This reads one instance of the type registered under key. When value is not null, it is the
    /// existing instance the data is read into, and it must be of the registered type. The caller
    /// uses the return value, which may be a new object or a boxed copy rather than value itself.
    /// Keys that point to their own ReadBoxed helper allow a null value; for the other keys, the cast
    /// passes null straight through to Read.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
        // Every case returns, so there is no fall-through. A value-type result from Read is boxed
        // on return because the method's return type is object. For the helper keys a null value
        // never fails a cast, so a wrong key reads the data as the type that key names, and this
        // method raises no error.
        switch(key) {
            // Key 0 casts directly, unlike the keys handled by helpers, so a null value goes to
            // Read exactly as it is.
            case 0: return Read((com.belvora.net.proto.Action)value, source);
            // This goes through a helper, so a null value becomes default(ActionHandler) before
            // the read.
            case 1: return ReadBoxedActionHandler(value, source);
            // Keys 1 and 2 both use helpers, while 3 to 5 go back to direct casts. Whether a key
            // uses a helper is set case by case in this switch, not by range.
            case 2: return ReadBoxedActions(value, source);
            // With value null, this cast passes null to the AuthenticationResponse overload of
            // Read. What happens to a null input is decided inside that overload, not in this
            // switch.
            case 3: return Read((com.belvora.net.proto.AuthenticationResponse)value, source);
            case 4: return Read((com.belvora.net.proto.ConnectFunnel)value, source);
            case 5: return Read((com.belvora.net.proto.DevInfo)value, source);
            // As with key 1, a null value becomes default(ErrorCodes) through the helper.
            case 6: return ReadBoxedErrorCodes(value, source);
            case 7: return Read((com.belvora.net.proto.ErrorResponse)value, source);
            case 8: return Read((com.belvora.net.proto.GenericResponse)value, source);
            // GPActions at 9 is the fourth helper key in the gateway range. When value is not
            // null, the helper casts it to GPActions before the read.
            case 9: return ReadBoxedGPActions(value, source);
            case 10: return Read((com.belvora.net.proto.GPBaseMessage)value, source);
            case 11: return Read((com.belvora.net.proto.GPBaseResponse)value, source);
            case 12: return Read((com.belvora.net.proto.GPCombatBaseResponse)value, source);
            // GPCombatCreateBattleRequest at 13 and GPCombatRequest at 18 call different Read
            // overloads, so data for each must arrive under its own key to be read as that type.
            case 13: return Read((com.belvora.net.proto.GPCombatCreateBattleRequest)value, source);
            case 14: return Read((com.belvora.net.proto.GPCombatCreateTutorialBattleRequest)value, source);
            case 15: return Read((com.belvora.net.proto.GPCombatMessage)value, source);
            case 16: return Read((com.belvora.net.proto.GPCombatPing)value, source);
            case 17: return Read((com.belvora.net.proto.GPCombatPong)value, source);
            case 18: return Read((com.belvora.net.proto.GPCombatRequest)value, source);
            case 19: return Read((com.belvora.net.proto.GPCombatSectorResponse)value, source);
            case 20: return Read((com.belvora.net.proto.GPCombatTestConnection)value, source);
            case 21: return Read((com.belvora.net.proto.GPFrameworkApiMessage)value, source);
            case 22: return Read((com.belvora.net.proto.GPFrameworkApiResponse)value, source);
            case 23: return Read((com.belvora.net.proto.GPGameFlagsStatusResponse)value, source);
            case 24: return Read((com.belvora.net.proto.GPGatewayPing)value, source);
            case 25: return Read((com.belvora.net.proto.GPGatewayPong)value, source);
            case 26: return Read((com.belvora.net.proto.GPGetGameFlagsStatusRequest)value, source);
            case 27: return Read((com.belvora.net.proto.GPHelloWorld)value, source);
            case 28: return Read((com.belvora.net.proto.GPHydraMessage)value, source);
            case 29: return Read((com.belvora.net.proto.GPHydraResponse)value, source);
            case 30: return Read((com.belvora.net.proto.GPLogGenericEventMessage)value, source);
            case 31: return Read((com.belvora.net.proto.GPPlayerBroadcastLocalisedMessage)value, source);
            case 32: return Read((com.belvora.net.proto.GPPlayerBroadcastMessage)value, source);
            case 33: return Read((com.belvora.net.proto.GPSectorMessage)value, source);
            case 34: return Read((com.belvora.net.proto.GPSectorResponse)value, source);
            // GPServerBroadcastMessage at 35 is read by a direct cast, while the next key, 36,
            // goes through a helper, so these two neighbours take different paths for a null
            // value.
            case 35: return Read((com.belvora.net.proto.GPServerBroadcastMessage)value, source);
            // Keys 36 and 37 also go through helpers, so a null value becomes the type's default.
            case 36: return ReadBoxedGPServerBroadcastMessageType(value, source);
            // SocialNetwork at 37 is the last helper key in the gateway range; 38 and 39 cast
            // directly.
            case 37: return ReadBoxedSocialNetwork(value, source);
            case 38: return Read((com.belvora.net.proto.TimeValue)value, source);
            case 39: return Read((com.belvora.net.proto.UserInfo)value, source);
            // Combat keys 40 to 73 all cast directly. The first combat key that uses a helper is
            // 74.
            case 40: return Read((game.combat.comms.BaseDesc)value, source);
            case 41: return Read((game.combat.comms.BaseState)value, source);
            case 42: return Read((game.combat.comms.BattleConnection)value, source);
            case 43: return Read((game.combat.comms.BattleDesc)value, source);
            case 44: return Read((game.combat.comms.BattleState)value, source);
            case 45: return Read((game.combat.comms.BeamState)value, source);
            case 46: return Read((game.combat.comms.BuffSwitch)value, source);
            // Keys 47 to 71 read the client sub-namespace types. Like the rest of 40 to 73 they
            // have no helper, so nothing here replaces a null value before the cast.
            case 47: return Read((game.combat.comms.client.AIMode)value, source);
            case 48: return Read((game.combat.comms.client.Attack)value, source);
            case 49: return Read((game.combat.comms.client.CancelAction)value, source);
            case 50: return Read((game.combat.comms.client.ClientReady)value, source);
            case 51: return Read((game.combat.comms.client.Command)value, source);
            case 52: return Read((game.combat.comms.client.Connect)value, source);
            case 53: return Read((game.combat.comms.client.DebugDamageFleet)value, source);
            case 54: return Read((game.combat.comms.client.DebugRestart)value, source);
            case 55: return Read((game.combat.comms.client.DebugStopBattle)value, source);
            case 56: return Read((game.combat.comms.client.FireActiveAbilitiesWeapon)value, source);
            case 57: return Read((game.combat.comms.client.FireAtWillActive)value, source);
            case 58: return Read((game.combat.comms.client.GroupIndex)value, source);
            case 59: return Read((game.combat.comms.client.LeaveBattle)value, source);
            case 60: return Read((game.combat.comms.client.MaxDamage)value, source);
            case 61: return Read((game.combat.comms.client.Move)value, source);
            case 62: return Read((game.combat.comms.client.PrimaryTarget)value, source);
            case 63: return Read((game.combat.comms.client.ResumeScript)value, source);
            case 64: return Read((game.combat.comms.client.SetWaitTime)value, source);
            case 65: return Read((game.combat.comms.client.Tutorial)value, source);
            case 66: return Read((game.combat.comms.client.UDPClientMessage)value, source);
            case 67: return Read((game.combat.comms.client.UDPConnect)value, source);
            // Reading UDPhandshakeResponse needs key 68. Key 103 names the parent-namespace
            // UDPhandshake and calls a different Read overload, so using it here reads a different
            // message type.
            case 68: return Read((game.combat.comms.client.UDPhandshakeResponse)value, source);
            case 69: return Read((game.combat.comms.client.UDPPing)value, source);
            case 70: return Read((game.combat.comms.client.UnitCommand)value, source);
            case 71: return Read((game.combat.comms.client.WaitTimeOut)value, source);
            case 72: return Read((game.combat.comms.CombatEntityDesc)value, source);
            case 73: return Read((game.combat.comms.CombatEntityState)value, source);
            // The nested combat types at 74, 79, 87, 94, 97 and 102 go through helpers as well, so
            // a null value becomes default(T).
            case 74: return ReadBoxedHitState(value, source);
            // Direct casts resume at 75 after the helper at 74. Below, each containing type casts
            // directly and its nested type, one key later, goes through a helper.
            case 75: return Read((game.combat.comms.CombatModifier)value, source);
            case 76: return Read((game.combat.comms.CombatState)value, source);
            case 77: return Read((game.combat.comms.ComponentDesc)value, source);
            case 78: return Read((game.combat.comms.ComponentState)value, source);
            // Example: Deserialize(79, null, source) calls ReadBoxedFireStatus(null, source). That
            // takes the null branch, reads into default(FireStatus) and hands the result back as
            // object.
            case 79: return ReadBoxedFireStatus(value, source);
            case 80: return Read((game.combat.comms.Coord)value, source);
            case 81: return Read((game.combat.comms.FinalShipHealth)value, source);
            case 82: return Read((game.combat.comms.FleetDesc)value, source);
            case 83: return Read((game.combat.comms.FleetState)value, source);
            case 84: return Read((game.combat.comms.MapMarker)value, source);
            case 85: return Read((game.combat.comms.ModuleDesc)value, source);
            // ModuleState at 86 casts directly, and a null value goes to its Read overload
            // unchanged, unlike MinefieldStatus one key later.
            case 86: return Read((game.combat.comms.ModuleState)value, source);
            // Passing an existing MinefieldStatus as value sends it through the helper's cast
            // branch, so Read receives that instance in place of default(MinefieldStatus).
            case 87: return ReadBoxedMinefieldStatus(value, source);
            case 88: return Read((game.combat.comms.ObstacleState)value, source);
            case 89: return Read((game.combat.comms.PingPong)value, source);
            case 90: return Read((game.combat.comms.PlayerDesc)value, source);
            case 91: return Read((game.combat.comms.PlayerState)value, source);
            case 92: return Read((game.combat.comms.Polygon2DState)value, source);
            case 93: return Read((game.combat.comms.ProjectileState)value, source);
            case 94: return ReadBoxedExplosionState(value, source);
            case 95: return Read((game.combat.comms.ShipDesc)value, source);
            case 96: return Read((game.combat.comms.ShipState)value, source);
            case 97: return ReadBoxedMovementStatus(value, source);
            case 98: return Read((game.combat.comms.SpawnPoint)value, source);
            case 99: return Read((game.combat.comms.SpectatorState)value, source);
            case 100: return Read((game.combat.comms.Star)value, source);
            case 101: return Read((game.combat.comms.StrikersState)value, source);
            // StrikersHitState at 102 is the last helper key; 103 and 104 return to direct casts.
            case 102: return ReadBoxedStrikersHitState(value, source);
            case 103: return Read((game.combat.comms.UDPhandshake)value, source);
            // Example: key 104 with a Vec2 value casts it and passes it to the Vec2 overload of
            // Read. Because key 104 has no helper, the cast is applied to a null value as well.
            case 104: return Read((game.combat.comms.Vec2)value, source);
            // A key outside 0 to 104 returns null and does not throw, so callers must not read a
            // null result as an empty message.
            default: return null;
        }
    }
    /// <summary>
    /// These helpers exist for the twelve keys whose Deserialize case does not cast directly: 1, 2,
    /// 6, 9, 36, 37, 74, 79, 87, 94, 97 and 102. When no existing value is passed in, obj is null.
    /// Unboxing null to a value type throws NullReferenceException, so the null branch passes
    /// default(T) instead. For example, a null obj for key 6 reads into default(ErrorCodes) rather
    /// than throwing. When obj is not null, it must be a boxed instance of exactly that type, or
    /// the cast throws InvalidCastException. The result comes back boxed as object.
    /// </summary>
    internal static object ReadBoxedActionHandler(object obj, ProtoBuf.ProtoReader source) => obj != null ? Read((com.belvora.net.proto.ActionHandler)obj, source) : Read(default(com.belvora.net.proto.ActionHandler), source);
    /// <summary>
    /// Deserialize key 2 reaches this helper. Like the other helpers it is internal static and uses
    /// nothing but its two arguments, so other code in the assembly can call it without a CalvoLio
    /// instance.
    /// </summary>
    internal static object ReadBoxedActions(object obj, ProtoBuf.ProtoReader source) => obj != null ? Read((com.belvora.net.proto.Actions)obj, source) : Read(default(com.belvora.net.proto.Actions), source);
    /// <summary>
    /// Deserialize key 6 reaches this helper. Both branches call the same ErrorCodes overload of
    /// Read and differ only in the value handed to it.
    /// </summary>
    internal static object ReadBoxedErrorCodes(object obj, ProtoBuf.ProtoReader source) => obj != null ? Read((com.belvora.net.proto.ErrorCodes)obj, source) : Read(default(com.belvora.net.proto.ErrorCodes), source);
    /// <summary>
    /// Deserialize key 9 reaches this helper. The conditional operator evaluates only one branch,
    /// so exactly one Read runs per call and the cast in the other branch is never attempted.
    /// </summary>
    internal static object ReadBoxedGPActions(object obj, ProtoBuf.ProtoReader source) => obj != null ? Read((com.belvora.net.proto.GPActions)obj, source) : Read(default(com.belvora.net.proto.GPActions), source);
    /// <summary>
    /// Deserialize key 36 reaches this helper. GPServerBroadcastMessage at 35 is read without one,
    /// so of this pair only the Type variant gets the default(T) fallback.
    /// </summary>
    internal static object ReadBoxedGPServerBroadcastMessageType(object obj, ProtoBuf.ProtoReader source) => obj != null ? Read((com.belvora.net.proto.GPServerBroadcastMessageType)obj, source) : Read(default(com.belvora.net.proto.GPServerBroadcastMessageType), source);
    /// <summary>
    /// Deserialize key 37 reaches this helper, the last of the helpers for the gateway range.
    /// </summary>
    internal static object ReadBoxedSocialNetwork(object obj, ProtoBuf.ProtoReader source) => obj != null ? Read((com.belvora.net.proto.SocialNetwork)obj, source) : Read(default(com.belvora.net.proto.SocialNetwork), source);
    /// <summary>
    /// Deserialize key 74 reaches this helper for the HitState nested in CombatEntityState, whereas
    /// reading key 73 uses a direct cast.
    /// </summary>
    internal static object ReadBoxedHitState(object obj, ProtoBuf.ProtoReader source) => obj != null ? Read((game.combat.comms.CombatEntityState.HitState)obj, source) : Read(default(game.combat.comms.CombatEntityState.HitState), source);
    /// <summary>
    /// Deserialize key 79 reaches this helper for the FireStatus nested in ComponentState, whereas
    /// key 78 is read by a direct cast.
    /// </summary>
    internal static object ReadBoxedFireStatus(object obj, ProtoBuf.ProtoReader source) => obj != null ? Read((game.combat.comms.ComponentState.FireStatus)obj, source) : Read(default(game.combat.comms.ComponentState.FireStatus), source);
    /// <summary>
    /// Deserialize key 87 reaches this helper for the MinefieldStatus nested in ModuleState.
    /// </summary>
    internal static object ReadBoxedMinefieldStatus(object obj, ProtoBuf.ProtoReader source) => obj != null ? Read((game.combat.comms.ModuleState.MinefieldStatus)obj, source) : Read(default(game.combat.comms.ModuleState.MinefieldStatus), source);
    /// <summary>
    /// Deserialize key 94 reaches this helper for the ExplosionState nested in ProjectileState.
    /// </summary>
    internal static object ReadBoxedExplosionState(object obj, ProtoBuf.ProtoReader source) => obj != null ? Read((game.combat.comms.ProjectileState.ExplosionState)obj, source) : Read(default(game.combat.comms.ProjectileState.ExplosionState), source);
    /// <summary>
    /// Deserialize key 97 reaches this helper for the MovementStatus nested in ShipState.
    /// </summary>
    internal static object ReadBoxedMovementStatus(object obj, ProtoBuf.ProtoReader source) => obj != null ? Read((game.combat.comms.ShipState.MovementStatus)obj, source) : Read(default(game.combat.comms.ShipState.MovementStatus), source);
    /// <summary>
    /// Deserialize key 102 reaches this helper for the StrikersHitState nested in StrikersState.
    /// This completes the twelve helpers, one for each key that Deserialize sends through a helper.
    /// </summary>
    internal static object ReadBoxedStrikersHitState(object obj, ProtoBuf.ProtoReader source) => obj != null ? Read((game.combat.comms.StrikersState.StrikersHitState)obj, source) : Read(default(game.combat.comms.StrikersState.StrikersHitState), source);
    /// <summary>
    /// Every type this model handles has one entry here, and its number is the key that Serialize
    /// and Deserialize switch on. The three lists must stay in step: a type added here needs a
    /// matching case in both switches under the same number, and renumbering an entry means
    /// renumbering both cases too. Otherwise a value is cast to the wrong type, or it is quietly
    /// skipped. The keys run from 0 to 104 with no gaps, which is 105 entries, so the initial
    /// capacity of 105 fits them without the dictionary having to grow. If entries are added, raise
    /// the capacity to match.
    /// </summary>
    private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>(105){
                {typeof(com.belvora.net.proto.Action), 0},
                {typeof(com.belvora.net.proto.ActionHandler), 1},
                {typeof(com.belvora.net.proto.Actions), 2},
                {typeof(com.belvora.net.proto.AuthenticationResponse), 3},
                {typeof(com.belvora.net.proto.ConnectFunnel), 4},
                {typeof(com.belvora.net.proto.DevInfo), 5},
                {typeof(com.belvora.net.proto.ErrorCodes), 6},
                {typeof(com.belvora.net.proto.ErrorResponse), 7},
                {typeof(com.belvora.net.proto.GenericResponse), 8},
                {typeof(com.belvora.net.proto.GPActions), 9},
                {typeof(com.belvora.net.proto.GPBaseMessage), 10},
                {typeof(com.belvora.net.proto.GPBaseResponse), 11},
                {typeof(com.belvora.net.proto.GPCombatBaseResponse), 12},
                {typeof(com.belvora.net.proto.GPCombatCreateBattleRequest), 13},
                {typeof(com.belvora.net.proto.GPCombatCreateTutorialBattleRequest), 14},
                {typeof(com.belvora.net.proto.GPCombatMessage), 15},
                {typeof(com.belvora.net.proto.GPCombatPing), 16},
                {typeof(com.belvora.net.proto.GPCombatPong), 17},
                {typeof(com.belvora.net.proto.GPCombatRequest), 18},
                {typeof(com.belvora.net.proto.GPCombatSectorResponse), 19},
                {typeof(com.belvora.net.proto.GPCombatTestConnection), 20},
                {typeof(com.belvora.net.proto.GPFrameworkApiMessage), 21},
                {typeof(com.belvora.net.proto.GPFrameworkApiResponse), 22},
                {typeof(com.belvora.net.proto.GPGameFlagsStatusResponse), 23},
                {typeof(com.belvora.net.proto.GPGatewayPing), 24},
                {typeof(com.belvora.net.proto.GPGatewayPong), 25},
                {typeof(com.belvora.net.proto.GPGetGameFlagsStatusRequest), 26},
                {typeof(com.belvora.net.proto.GPHelloWorld), 27},
                {typeof(com.belvora.net.proto.GPHydraMessage), 28},
                {typeof(com.belvora.net.proto.GPHydraResponse), 29},
                {typeof(com.belvora.net.proto.GPLogGenericEventMessage), 30},
                {typeof(com.belvora.net.proto.GPPlayerBroadcastLocalisedMessage), 31},
                {typeof(com.belvora.net.proto.GPPlayerBroadcastMessage), 32},
                {typeof(com.belvora.net.proto.GPSectorMessage), 33},
                {typeof(com.belvora.net.proto.GPSectorResponse), 34},
                {typeof(com.belvora.net.proto.GPServerBroadcastMessage), 35},
                {typeof(com.belvora.net.proto.GPServerBroadcastMessageType), 36},
                {typeof(com.belvora.net.proto.SocialNetwork), 37},
                {typeof(com.belvora.net.proto.TimeValue), 38},
                {typeof(com.belvora.net.proto.UserInfo), 39},
                {typeof(game.combat.comms.BaseDesc), 40},
                {typeof(game.combat.comms.BaseState), 41},
                {typeof(game.combat.comms.BattleConnection), 42},
                {typeof(game.combat.comms.BattleDesc), 43},
                {typeof(game.combat.comms.BattleState), 44},
                {typeof(game.combat.comms.BeamState), 45},
                {typeof(game.combat.comms.BuffSwitch), 46},
                {typeof(game.combat.comms.client.AIMode), 47},
                {typeof(game.combat.comms.client.Attack), 48},
                {typeof(game.combat.comms.client.CancelAction), 49},
                {typeof(game.combat.comms.client.ClientReady), 50},
                {typeof(game.combat.comms.client.Command), 51},
                {typeof(game.combat.comms.client.Connect), 52},
                {typeof(game.combat.comms.client.DebugDamageFleet), 53},
                {typeof(game.combat.comms.client.DebugRestart), 54},
                {typeof(game.combat.comms.client.DebugStopBattle), 55},
                {typeof(game.combat.comms.client.FireActiveAbilitiesWeapon), 56},
                {typeof(game.combat.comms.client.FireAtWillActive), 57},
                {typeof(game.combat.comms.client.GroupIndex), 58},
                {typeof(game.combat.comms.client.LeaveBattle), 59},
                {typeof(game.combat.comms.client.MaxDamage), 60},
                {typeof(game.combat.comms.client.Move), 61},
                {typeof(game.combat.comms.client.PrimaryTarget), 62},
                {typeof(game.combat.comms.client.ResumeScript), 63},
                {typeof(game.combat.comms.client.SetWaitTime), 64},
                {typeof(game.combat.comms.client.Tutorial), 65},
                {typeof(game.combat.comms.client.UDPClientMessage), 66},
                {typeof(game.combat.comms.client.UDPConnect), 67},
                {typeof(game.combat.comms.client.UDPhandshakeResponse), 68},
                {typeof(game.combat.comms.client.UDPPing), 69},
                {typeof(game.combat.comms.client.UnitCommand), 70},
                {typeof(game.combat.comms.client.WaitTimeOut), 71},
                {typeof(game.combat.comms.CombatEntityDesc), 72},
                {typeof(game.combat.comms.CombatEntityState), 73},
                {typeof(game.combat.comms.CombatEntityState.HitState), 74},
                {typeof(game.combat.comms.CombatModifier), 75},
                {typeof(game.combat.comms.CombatState), 76},
                {typeof(game.combat.comms.ComponentDesc), 77},
                {typeof(game.combat.comms.ComponentState), 78},
                {typeof(game.combat.comms.ComponentState.FireStatus), 79},
                {typeof(game.combat.comms.Coord), 80},
                {typeof(game.combat.comms.FinalShipHealth), 81},
                {typeof(game.combat.comms.FleetDesc), 82},
                {typeof(game.combat.comms.FleetState), 83},
                {typeof(game.combat.comms.MapMarker), 84},
                {typeof(game.combat.comms.ModuleDesc), 85},
                {typeof(game.combat.comms.ModuleState), 86},
                {typeof(game.combat.comms.ModuleState.MinefieldStatus), 87},
                {typeof(game.combat.comms.ObstacleState), 88},
                {typeof(game.combat.comms.PingPong), 89},
                {typeof(game.combat.comms.PlayerDesc), 90},
                {typeof(game.combat.comms.PlayerState), 91},
                {typeof(game.combat.comms.Polygon2DState), 92},
                {typeof(game.combat.comms.ProjectileState), 93},
                {typeof(game.combat.comms.ProjectileState.ExplosionState), 94},
                {typeof(game.combat.comms.ShipDesc), 95},
                {typeof(game.combat.comms.ShipState), 96},
                {typeof(game.combat.comms.ShipState.MovementStatus), 97},
                {typeof(game.combat.comms.SpawnPoint), 98},
                {typeof(game.combat.comms.SpectatorState), 99},
                {typeof(game.combat.comms.Star), 100},
                {typeof(game.combat.comms.StrikersState), 101},
                {typeof(game.combat.comms.StrikersState.StrikersHitState), 102},
                {typeof(game.combat.comms.UDPhandshake), 103},
                {typeof(game.combat.comms.Vec2), 104},

            };
}
