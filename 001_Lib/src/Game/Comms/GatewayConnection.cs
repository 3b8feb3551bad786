using System;
using System.Collections.Generic;
using System.IO;

using Assets.Game.Src.Game.UIControllers;
using com.belvora.net.proto;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Comms;
using Lib.Engine.Entity.UI.UIManagement;
using ProtoBuf;

using Action = com.belvora.net.proto.Action;

namespace Game.Comms
{
	/// <summary>
	/// The client's one TCP connection to the game's gateway (a ConnectionAsync). Each frame is one
	/// Action written by CalvoLio with a Base128 length prefix: handler GATEWAY, actionId the
	/// GPActions value of the payload's type, payload the inner message, timestamp in ms. Says
	/// hello on connect and answers GPGatewayPing with GPGatewayPong; the other messages go to the
	/// handlers set for their actionId (the base and framework connections). The connection's
	/// callbacks arrive on worker threads and are queued; Update handles them on the main thread.
	/// </summary>
	public class GatewayConnection
	{
		private const int CONNECT_TIMEOUT_MS = 10000;

		private static readonly Logger log = Log.GetLoggerForClass(typeof(GatewayConnection));

		/// <summary>
		/// The serializer of the gateway's messages, shared by the gateway connections (main
		/// thread only).
		/// </summary>
		public static readonly CalvoLio Model = new CalvoLio();

		private readonly object mLock = new object();
		private readonly List<Call> mQueued = new List<Call>();
		private readonly Dictionary<int, Delegate<byte[]>> mHandlers = new Dictionary<int, Delegate<byte[]>>();
		private IConnection mConnection;
		private bool mConnected;
		private string mHost;
		private int mPort;
		/// <summary>
		/// Bytes read but not yet decoded: the start of a frame whose rest is still on its way.
		/// </summary>
		private byte[] mReceived = new byte[1024];
		private int mReceivedCount;

		public GatewayConnection()
		{
			SetHandler<GPGatewayPing>(GPActions.GP_GATEWAY_PING, OnPing);
		}

		/// <summary>
		/// Starts connecting to the gateway at host:port; Update reports how it went.
		/// </summary>
		public void Connect(string host, int port)
		{
			mHost = host;
			mPort = port;
			LevelLogger connectionLog = Log.GetLevelLoggerForClass(typeof(ConnectionAsync));
			connectionLog.Level = Log.LogLevels.WARN;
			mConnection = new ConnectionAsync { log = connectionLog };
			mConnection.Connected += sender => Queue(Call.Make(OnConnected));
			mConnection.ConnectFailed += sender => Queue(Call.Make(OnConnectFailed));
			mConnection.Disconnected += sender => Queue(Call.Make(OnDisconnected));
			mConnection.DataReceived += (sender, data) => Queue(Call.Make<byte[]>(OnData, data.ToArray()));
			mConnection.Connect("localhost", host, port, CONNECT_TIMEOUT_MS);
		}

		/// <summary>
		/// The messages with this actionId are read as T and handed to the handler.
		/// </summary>
		public void SetHandler<T>(GPActions actionId, Delegate<T> handler)
		{
			mHandlers[(int)actionId] = payload => handler((T)Model.Deserialize(new MemoryStream(payload), null, typeof(T)));
		}

		/// <summary>
		/// Sends the message as one frame; dropped, with a log line, while not connected.
		/// </summary>
		public void Send(GPActions actionId, object message)
		{
			if (!mConnected)
			{
				log.Warn("Not connected to the gateway, ", actionId, " dropped");
				return;
			}
			MemoryStream frame = Frame(actionId, message);
			mConnection.Send(frame.GetBuffer(), 0, (int)frame.Length);
		}

		/// <summary>
		/// The message as one frame: an Action (handler GATEWAY, this actionId, the message as its
		/// payload, the time in ms) written by Model with a Base128 length prefix.
		/// </summary>
		public static MemoryStream Frame(GPActions actionId, object message)
		{
			MemoryStream payload = new MemoryStream();
			Model.Serialize(payload, message);
			Action action = new Action();
			action.handler = ActionHandler.GATEWAY;
			action.actionId = (int)actionId;
			action.payload = payload.ToArray();
			action.timestamp = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			MemoryStream frame = new MemoryStream();
			Model.SerializeWithLengthPrefix(frame, action, typeof(Action), PrefixStyle.Base128, 0);
			return frame;
		}

		/// <summary>
		/// Handles, on the main thread, what the connection reported since the last call.
		/// </summary>
		public void Update()
		{
			Call[] calls;
			lock (mLock)
			{
				if (mQueued.Count == 0)
				{
					return;
				}
				calls = mQueued.ToArray();
				mQueued.Clear();
			}
			foreach (Call call in calls)
			{
				call.Process();
			}
		}

		private void Queue(Call call)
		{
			lock (mLock)
			{
				mQueued.Add(call);
			}
		}

		private void OnConnected()
		{
			mConnected = true;
			Send(GPActions.GP_HELLO_WORLD, new GPHelloWorld());
			log.Info("Connected to the gateway at ", mHost, ":", mPort, ", said hello");
		}

		private void OnConnectFailed()
		{
			log.Warn("No gateway at ", mHost, ":", mPort, "; the client runs on without it");
		}

		private void OnDisconnected()
		{
			mConnected = false;
			log.Warn("Lost the connection to the gateway at ", mHost, ":", mPort);
			// The session is over: its dialogs close, and a new one starts muted again.
			Singleton<UIManager>.Inst.OnDisconnect();
			GameEventManager.Inst.OnDispose();
		}

		/// <summary>
		/// Adds the bytes of one read and handles every frame they complete.
		/// </summary>
		private void OnData(byte[] bytes)
		{
			if (mReceivedCount + bytes.Length > mReceived.Length)
			{
				Array.Resize(ref mReceived, Math.Max(mReceived.Length * 2, mReceivedCount + bytes.Length));
			}
			Buffer.BlockCopy(bytes, 0, mReceived, mReceivedCount, bytes.Length);
			mReceivedCount += bytes.Length;

			int used = 0;
			int size;
			while ((size = FrameSize(mReceived, used, mReceivedCount - used)) > 0)
			{
				MemoryStream frame = new MemoryStream(mReceived, used, size);
				used += size;
				Action action;
				try
				{
					action = (Action)Model.DeserializeWithLengthPrefix(frame, null, typeof(Action), PrefixStyle.Base128, 0);
				}
				catch (Exception e)
				{
					log.Error("Unreadable frame of ", size, " bytes dropped: ", e.Message);
					continue;
				}
				OnAction(action);
			}
			Buffer.BlockCopy(mReceived, used, mReceived, 0, mReceivedCount - used);
			mReceivedCount -= used;
		}

		/// <summary>
		/// The size of the frame at offset (its length prefix and the Action after it), or 0 while
		/// count bytes do not hold all of it.
		/// </summary>
		private static int FrameSize(byte[] buffer, int offset, int count)
		{
			long length = 0;
			for (int i = 0; i < count && i < 5; ++i)
			{
				length |= (long)(buffer[offset + i] & 0x7F) << (7 * i);
				if ((buffer[offset + i] & 0x80) == 0)
				{
					long size = i + 1 + length;
					return size <= count ? (int)size : 0;
				}
			}
			return 0;
		}

		private void OnAction(Action action)
		{
			Delegate<byte[]> handler;
			if (action.handler != ActionHandler.GATEWAY || !mHandlers.TryGetValue(action.actionId, out handler))
			{
				log.Warn("No handler for ", action.handler, " action ", (GPActions)action.actionId, ", ignored");
				return;
			}
			try
			{
				handler(action.payload ?? new byte[0]);
			}
			catch (Exception e)
			{
				log.Error("Handling ", (GPActions)action.actionId, " failed: ", e);
			}
		}

		private void OnPing(GPGatewayPing ping)
		{
			GPGatewayPong pong = new GPGatewayPong();
			if (ping.timeSpecified)
			{
				pong.time = ping.time;
			}
			Send(GPActions.GP_GATEWAY_PONG, pong);
		}
	}
}
