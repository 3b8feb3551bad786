using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Assets.Game.Src.Game.UIControllers;
using com.belvora.net.proto;
using Game.Comms;
using Game.Comms.Base;
using Game.Comms.Framework;
using Game.Entity;
using Lib.Core.Utils;
using Lib.Engine.Entity.UI.UIManagement;
using Lib.Engine.GameData;
using ProtoBuf;
using UnityEngine;
using Xunit;

using Action = com.belvora.net.proto.Action;

namespace Tests
{
	/// <summary>
	/// The client as the host starts it, for tests: an empty world and new singletons, the
	/// bootstrap object, and the base and framework comms on a gateway that the test plays on a
	/// loopback socket. Pumping ticks the gateway and runs frames, as the game does.
	/// </summary>
	sealed class TestClient : IDisposable
	{
		public const float FrameSeconds = 1.0f / 30.0f;

		readonly TcpListener mListener = new TcpListener(IPAddress.Loopback, 0);
		public readonly GatewayConnection Gateway = new GatewayConnection();
		NetworkStream mServer;
		int mSent;

		public TestClient()
		{
			PlayerLoop.Reset();
			Context.Root.ClearData("instances");
			Context.Root.ClearData("dialog");
			Renew<UIManager>();
			Renew<Scheduler>();
			Renew<RootView>();
			Renew<GameEventManager>();
			new GameObject("Game").AddComponent<Game.Game>();
			RootView.Inst.BaseComms = new BaseGatewayConnection(Gateway);
			RootView.Inst.FrameworkComms = new FrameworkGatewayConnection(Gateway);
			mListener.Start();
			Gateway.Connect("localhost", ((IPEndPoint)mListener.LocalEndpoint).Port);
			Task<TcpClient> accept = mListener.AcceptTcpClientAsync();
			PumpUntil(() => accept.IsCompleted);
			mServer = accept.Result.GetStream();
			mServer.ReadTimeout = 5000;
			// The hello, sent once the client has handled its connect.
			PumpUntil(() => mServer.DataAvailable);
			Assert.Equal((int)GPActions.GP_HELLO_WORLD, ReadFrame().actionId);
		}

		public void Dispose()
		{
			mServer.Dispose();
			mListener.Stop();
			Context.Root.ClearData("instances");
			Context.Root.ClearData("dialog");
			PlayerLoop.Reset();
		}

		/// <summary>Drops the shared instance, so that the next Inst makes a new one.</summary>
		public static void Renew<T>() where T : class, new()
		{
			typeof(Singleton<T>).GetField("sInst", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		/// <summary>
		/// Sends the line as the gateway does, and pumps until the client has handled it.
		/// </summary>
		public void ServerSends(string line)
		{
			++mSent;
			Send(GPActions.GP_BASE_RESPONSE, new GPBaseResponse { msg = line });
			Send(GPActions.GP_BASE_RESPONSE, new GPBaseResponse { msg = "ctx,testClient,{\"sent\":" + mSent + "}" });
			PumpUntil(() => Context.Root.GetValueOrElse("/testClient.sent", 0) == mSent);
		}

		public void Send(GPActions actionId, object message)
		{
			MemoryStream payload = new MemoryStream();
			GatewayConnection.Model.Serialize(payload, message);
			Action action = new Action { handler = ActionHandler.GATEWAY, actionId = (int)actionId, payload = payload.ToArray() };
			GatewayConnection.Model.SerializeWithLengthPrefix(mServer, action, typeof(Action), PrefixStyle.Base128, 0);
		}

		public Action ReadFrame()
		{
			return (Action)GatewayConnection.Model.DeserializeWithLengthPrefix(mServer, null, typeof(Action), PrefixStyle.Base128, 0);
		}

		/// <summary>The next command line the client sends to the server.</summary>
		public string ReadCommand()
		{
			return Read<GPBaseMessage>(GPActions.GP_BASE_MESSAGE).msg;
		}

		/// <summary>The next framework call the client sends, which must be to that endpoint.</summary>
		public GPFrameworkApiMessage ReadFrameworkCall(string endpointId)
		{
			GPFrameworkApiMessage call = Read<GPFrameworkApiMessage>(GPActions.GP_FRAMEWORK_API_MESSAGE);
			Assert.Equal(endpointId, call.endpointId);
			return call;
		}

		public void Answer(GPFrameworkApiMessage call, bool success, string data)
		{
			Send(GPActions.GP_FRAMEWORK_API_RESPONSE, new GPFrameworkApiResponse { correlationId = call.correlationId, success = success, data = data });
		}

		T Read<T>(GPActions actionId)
		{
			Action action = ReadFrame();
			Assert.Equal((int)actionId, action.actionId);
			return (T)GatewayConnection.Model.Deserialize(new MemoryStream(action.payload), null, typeof(T));
		}

		/// <summary>The loaded dialog with the tag; null while there is none.</summary>
		public static GameObject Dialog(string tag)
		{
			DialogPackage package = UIManager.Inst.GetDialogPackageWithTag(tag);
			return package == null || package.Dialog == null ? null : package.Dialog.gameObject;
		}

		/// <summary>Pumps until the dialog with the tag is loaded, and returns it.</summary>
		public GameObject Opened(string tag)
		{
			PumpUntil(() => Dialog(tag) != null);
			return Dialog(tag);
		}

		public void PumpUntil(Func<bool> done, float frameSeconds = FrameSeconds)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (!done() && clock.ElapsedMilliseconds < 5000)
			{
				Gateway.Update();
				PlayerLoop.RunFrame(frameSeconds);
				Thread.Sleep(2);
			}
			Assert.True(done(), "timed out");
		}

		public void Frames(int count)
		{
			PlayerLoop.Run(FrameSeconds, count);
		}

		/// <summary>The object of that name under the UI root, searched depth first; null if none.</summary>
		public static Transform FindInUI(string name)
		{
			return Find(UIRoot.list[0].transform, name);
		}

		/// <summary>The object of that name below the parent, searched depth first; null if none.</summary>
		public static Transform Find(Transform parent, string name)
		{
			for (int i = 0; i < parent.childCount; ++i)
			{
				Transform child = parent.GetChild(i);
				Transform found = child.name == name ? child : Find(child, name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}
}
