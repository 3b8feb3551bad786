/*
 * Opens a TcpListener on a free loopback port and plays the gateway against a GatewayConnection
 * that connects to it. Frames are Action messages with a Base128 length prefix, each carrying a
 * handler, action id, timestamp and a payload serialized with CalvoLio. The client does nothing
 * between ticks, so every wait goes through PumpUntil, which calls mGateway.Update every 5 ms
 * until a condition holds or 5 seconds pass. Blocking socket reads run on Task.Run while the test
 * thread keeps ticking. BaseGatewayConnection and FrameworkGatewayConnection both send through the
 * one mGateway, and Console output is captured to check log lines.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using com.belvora.net.proto;
using Game.Comms;
using Game.Comms.Base;
using Game.Comms.Framework;
using Lib.Core.Process;
using Lib.Engine.GameData;
using ProtoBuf;
using Xunit;

using Action = com.belvora.net.proto.Action;

namespace Tests
{
	/// <summary>
	/// The gateway connections over a loopback socket: the test plays the gateway on a listening
	/// socket, the client connects to it through "localhost" and is ticked as the game ticks it.
	/// </summary>
	public class GatewayTests : IDisposable
	{
		static readonly CalvoLio Model = new CalvoLio();

		/// <summary>
		/// Port 0 lets the system pick a free port, which Port reads back once Start has run.
		/// </summary>
		readonly TcpListener mListener = new TcpListener(IPAddress.Loopback, 0);
		readonly GatewayConnection mGateway = new GatewayConnection();
		readonly BaseGatewayConnection mBase;
		readonly FrameworkGatewayConnection mFramework;
		readonly StringWriter mLog = new StringWriter();
		readonly TextWriter mLogWriter;
		readonly TextWriter mConsole = Console.Out;
		NetworkStream mServer;

		public GatewayTests()
		{
			mBase = new BaseGatewayConnection(mGateway);
			mFramework = new FrameworkGatewayConnection(mGateway);
			mListener.Start();
			mLogWriter = TextWriter.Synchronized(mLog);
			Console.SetOut(mLogWriter);
		}

		public void Dispose()
		{
			Console.SetOut(mConsole);
			if (mServer != null)
			{
				mServer.Dispose();
			}
			mListener.Stop();
		}

		int Port
		{
			get { return ((IPEndPoint)mListener.LocalEndpoint).Port; }
		}

		string Logged
		{
			// The read locks the same writer the log goes through.
			get { lock (mLogWriter) { return mLog.ToString(); } }
		}

		/// <summary>
		/// Connects the client to the test socket and returns the first frame it sends.
		/// </summary>
		Action Connect()
		{
			mGateway.Connect("localhost", Port);
			// The accept is waited on through Pump, so the client keeps being ticked while its
			// connect completes.
			mServer = Pump(mListener.AcceptTcpClientAsync()).GetStream();
			return ReadFrame();
		}

		/// <summary>
		/// Ticks the client, as the game's frames do, until the task is done.
		/// </summary>
		T Pump<T>(Task<T> task)
		{
			PumpUntil(() => task.IsCompleted);
			return task.Result;
		}

		void PumpUntil(Func<bool> done)
		{
			Stopwatch clock = Stopwatch.StartNew();
			// done is checked before each tick; if 5 seconds pass, the final assert fails with
			// "timed out".
			while (!done() && clock.ElapsedMilliseconds < 5000)
			{
				mGateway.Update();
				Thread.Sleep(5);
			}
			Assert.True(done(), "timed out");
		}

		Action ReadFrame()
		{
			NetworkStream server = mServer;
			// The blocking read runs on a pool thread, so the client can be ticked until a whole
			// frame has arrived.
			return Pump(Task.Run(() => (Action)Model.DeserializeWithLengthPrefix(server, null, typeof(Action), PrefixStyle.Base128, 0)));
		}

		static T Payload<T>(Action action, GPActions actionId)
		{
			Assert.Equal(ActionHandler.GATEWAY, action.handler);
			Assert.Equal((int)actionId, action.actionId);
			Assert.True(action.timestamp > 0);
			// A null payload is read as an empty message.
			return (T)Model.Deserialize(new MemoryStream(action.payload ?? new byte[0]), null, typeof(T));
		}

		static byte[] Frame(GPActions actionId, object message)
		{
			MemoryStream payload = new MemoryStream();
			Model.Serialize(payload, message);
			// Server frames leave the timestamp unset; only the client's frames are asserted to
			// carry a positive one.
			Action action = new Action { handler = ActionHandler.GATEWAY, actionId = (int)actionId, payload = payload.ToArray() };
			MemoryStream frame = new MemoryStream();
			Model.SerializeWithLengthPrefix(frame, action, typeof(Action), PrefixStyle.Base128, 0);
			return frame.ToArray();
		}

		static byte[] Line(string msg)
		{
			return Frame(GPActions.GP_BASE_RESPONSE, new GPBaseResponse { msg = msg });
		}

		/// <summary>
		/// Pings the client and waits for its pong: every frame sent before has been handled then.
		/// </summary>
		void Barrier(long time)
		{
			mServer.Write(Frame(GPActions.GP_GATEWAY_PING, new GPGatewayPing { time = time }));
			Assert.Equal(time, Payload<GPGatewayPong>(ReadFrame(), GPActions.GP_GATEWAY_PONG).time);
		}

		[Fact]
		public void ConnectSaysHelloAnswersPingAndLogsTheLostConnection()
		{
			Payload<GPHelloWorld>(Connect(), GPActions.GP_HELLO_WORLD);

			Barrier(1234);

			// Closing the server end makes the client log the lost connection, with host and port,
			// during a later tick.
			mServer.Dispose();
			PumpUntil(() => Logged.Contains("Lost the connection to the gateway at localhost:" + Port));
		}

		[Fact]
		public void WithNoServerListeningTheClientSaysSoAndRunsOn()
		{
			int port = Port;
			// Stopping the listener leaves nothing on the port. The client logs that, and a later
			// command is dropped with a log line rather than an exception.
			mListener.Stop();

			mGateway.Connect("localhost", port);
			PumpUntil(() => Logged.Contains("No gateway at localhost:" + port));
			mBase.Store();

			Assert.Contains("Not connected to the gateway, GP_BASE_MESSAGE dropped", Logged);
		}

		[Fact]
		public void CommandsReachTheSocketAsFramedLinesNamedAfterTheirMethods()
		{
			Connect();

			// Each command becomes one GP_BASE_MESSAGE whose text is the method name followed by
			// the arguments, joined with commas. The messages arrive in call order, and commas
			// inside an argument are passed through as they are.
			mBase.SeeCompletedMission("mc1", "m7");
			mBase.CoinStore();
			mBase.Store();
			mBase.RequestBattleLogDetails("b9");
			mBase.QueryRelocate();
			mBase.PurchaseRelocate();
			mBase.RelocateRandom();
			mBase.Relocate("p3", "12:40");
			mBase.FilterFriendsPlanetsListForRelocation("en_US l1,l2");
			mBase.DebugCommand("reset");

			string[] expected =
			{
				"SeeCompletedMission,mc1,m7", "CoinStore", "Store", "RequestBattleLogDetails,b9", "QueryRelocate",
				"PurchaseRelocate", "RelocateRandom", "Relocate,p3,12:40",
				"FilterFriendsPlanetsListForRelocation,en_US l1,l2", "DebugCommand,reset",
			};
			foreach (string line in expected)
			{
				Assert.Equal(line, Payload<GPBaseMessage>(ReadFrame(), GPActions.GP_BASE_MESSAGE).msg);
			}
		}

		[Fact]
		public void FrameworkAnswerCallsTheCallerOnceAndAStaleOneNothing()
		{
			Connect();
			List<FrameworkResponse> notes = new List<FrameworkResponse>();
			List<FrameworkResponse> payments = new List<FrameworkResponse>();

			mFramework.GetReleaseNotes("5", Call<FrameworkResponse>.Make(notes.Add));
			mFramework.PutGooglePayment("{\"blockid\":\"2\"}", Call<FrameworkResponse>.Make(payments.Add));
			GPFrameworkApiMessage notesCall = Payload<GPFrameworkApiMessage>(ReadFrame(), GPActions.GP_FRAMEWORK_API_MESSAGE);
			GPFrameworkApiMessage paymentCall = Payload<GPFrameworkApiMessage>(ReadFrame(), GPActions.GP_FRAMEWORK_API_MESSAGE);

			Assert.Equal("GetReleaseNotes", notesCall.endpointId);
			Assert.Equal(new[] { "5" }, notesCall.@params);
			Assert.Equal("PutGooglePayment", paymentCall.endpointId);
			Assert.Equal("{\"blockid\":\"2\"}", paymentCall.data);
			// Each call carries its own correlationId, which is how answers find their caller.
			Assert.NotEqual(notesCall.correlationId, paymentCall.correlationId);

			GPFrameworkApiResponse answer = new GPFrameworkApiResponse { correlationId = notesCall.correlationId, success = true, data = "{\"error\":0}" };
			// An answer with an unmatched id is ignored. The matching answer calls the notes
			// callback once, a repeat of it calls nothing, and the payment callback never runs.
			mServer.Write(Frame(GPActions.GP_FRAMEWORK_API_RESPONSE, new GPFrameworkApiResponse { correlationId = "x" + notesCall.correlationId, success = true }));
			mServer.Write(Frame(GPActions.GP_FRAMEWORK_API_RESPONSE, answer));
			mServer.Write(Frame(GPActions.GP_FRAMEWORK_API_RESPONSE, answer));
			Barrier(1);

			FrameworkResponse response = Assert.Single(notes);
			Assert.True(response.Successful);
			Assert.Equal("{\"error\":0}", response.Data);
			Assert.Empty(payments);
		}

		[Fact]
		public void ALineFromTheSocketReachesItsRoute()
		{
			Connect();

			// The "ctx" line writes its JSON at gatewayTests.route, and the comma inside "a,b"
			// stays part of the value.
			mServer.Write(Line("ctx,gatewayTests.route,{\"name\":\"Vega\",\"moons\":\"a,b\"}"));
			Barrier(1);

			Assert.Equal("Vega", Context.Root.GetValueOrElse("/gatewayTests.route.name", string.Empty));
			Assert.Equal("a,b", Context.Root.GetValueOrElse("/gatewayTests.route.moons", string.Empty));
		}

		[Fact]
		public void TwoFramesInOneReadAndOneFrameOverTwoReadsBothDecode()
		{
			Connect();
			byte[] first = Line("ctx,gatewayTests.frames,{\"a\":\"1\"}");
			byte[] second = Line("ctx,gatewayTests.frames,{\"b\":\"2\"}");
			byte[] split = Line("ctx,gatewayTests.frames,{\"c\":\"3\"}");

			byte[] both = new byte[first.Length + second.Length];
			first.CopyTo(both, 0);
			second.CopyTo(both, first.Length);
			mServer.Write(both);
			// Only 3 bytes of the third frame are sent. After a wait and another tick nothing from
			// it has been applied, and the rest of the frame completes it.
			mServer.Write(split, 0, 3);
			PumpUntil(() => Context.Root.GetValueOrElse("/gatewayTests.frames.b", string.Empty) == "2");
			Assert.Equal("1", Context.Root.GetValueOrElse("/gatewayTests.frames.a", string.Empty));
			Thread.Sleep(100);
			mGateway.Update();
			Assert.Equal(string.Empty, Context.Root.GetValueOrElse("/gatewayTests.frames.c", string.Empty));

			mServer.Write(split, 3, split.Length - 3);
			PumpUntil(() => Context.Root.GetValueOrElse("/gatewayTests.frames.c", string.Empty) == "3");
		}
	}
}
