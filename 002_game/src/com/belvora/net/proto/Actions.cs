/*
 * Declares two protobuf-net contract enums with no behavior: one numbers handler targets and one
 * numbers message actions, such as authentication, ping and pong, and disconnect. The attributes
 * bind each member to a fixed wire number and a contract name.
 */
using ProtoBuf;
namespace com.belvora.net.proto{
			/// <summary>
			/// Each ProtoEnumAttribute Value is the number carried on the wire, and the C# value is
			/// kept equal to it, so changing or reusing a number changes which member existing data
			/// maps to. Numbering starts at 1, so default(ActionHandler), which is 0, matches no
			/// named member.
			/// </summary>
			[global::ProtoBuf.ProtoContractAttribute(Name=@"ActionHandler")]
			public enum ActionHandler
			{
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"GATEWAY", Value=1)]
				GATEWAY = 1
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"ATLAS", Value=2)]
				ATLAS = 2
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"WC_ATLAS", Value=3)]
				WC_ATLAS = 3
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"ATLAS_HEALTH", Value=4)]
				ATLAS_HEALTH = 4
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"TOURNAMENT", Value=5)]
				TOURNAMENT = 5
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"SHARED_CONFIGS", Value=6)]
				SHARED_CONFIGS = 6
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"MASTER", Value=7)]
				MASTER = 7
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"GALACTIC_PIRATES", Value=8)]
				GALACTIC_PIRATES = 8
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"RAGNAROK", Value=9)]
				RAGNAROK = 9
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"LABYRINTH", Value=10)]
				LABYRINTH = 10
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"DATASTORAGE_SERVICE", Value=11)]
				DATASTORAGE_SERVICE = 11
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"UNITYSHIM", Value=12)]
				UNITYSHIM = 12
			,
						
				/// <summary>
				/// This is the highest number in use. A new member takes 14, written both in the
				/// initializer and in the attribute.
				/// </summary>
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"ENYO_PROXY_SERVICE", Value=13)]
				ENYO_PROXY_SERVICE = 13
			}
			
			/// <summary>
			/// Uses the same numbering scheme as ActionHandler, running 1 to 8 with no gaps and no
			/// member for 0.
			/// </summary>
			[global::ProtoBuf.ProtoContractAttribute(Name=@"Actions")]
			public enum Actions
			{
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"AUTHENTICATE", Value=1)]
				AUTHENTICATE = 1
			,
						
				/// <summary>
				/// The response takes the number right after its request, AUTHENTICATE.
				/// </summary>
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"AUTHENTICATE_RESPONSE", Value=2)]
				AUTHENTICATE_RESPONSE = 2
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"ERROR_RESPONSE", Value=3)]
				ERROR_RESPONSE = 3
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"GENERIC_RESPONSE", Value=4)]
				GENERIC_RESPONSE = 4
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"PING", Value=5)]
				PING = 5
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"PONG", Value=6)]
				PONG = 6
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"DISCONNECT", Value=7)]
				DISCONNECT = 7
			,
						
				[global::ProtoBuf.ProtoEnumAttribute(Name=@"DEV_INFO", Value=8)]
				DEV_INFO = 8
			}
			
}
