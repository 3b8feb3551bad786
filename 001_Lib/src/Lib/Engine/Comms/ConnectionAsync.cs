using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

using Lib.Core.Logging;

namespace Lib.Engine.Comms
{
	/// <summary>
	/// A plain TCP client: connects on a worker thread with a timeout, then reads on worker
	/// threads and raises DataReceived with the bytes of each read, as they came. Sends are
	/// written at once on the caller's thread. The events are raised on worker threads (a failed
	/// send raises Errored and Disconnected on the sender's thread).
	/// </summary>
	public class ConnectionAsync : IConnection
	{
		private const int READ_BUFFER_SIZE = 8192;

		/// <summary>
		/// Where the connection logs; set it to choose the name and level.
		/// </summary>
		public Logger log = Log.GetLevelLoggerForClass(typeof(ConnectionAsync));

		public event Action<IConnection, MemoryStream> DataReceived;
		public event Action<IConnection> Connected;
		public event Action<IConnection> ConnectFailed;
		public event Action<IConnection> Disconnected;
		public event Action<Exception> Errored;

		private readonly object mSendLock = new object();
		private TcpClient mClient;
		private NetworkStream mStream;
		private string mLocalHost;
		private string mHost;
		private int mPort;
		/// <summary>
		/// 1 once the connection is closed, so Disconnected is raised once.
		/// </summary>
		private int mClosed;
		private volatile bool mSilent;

		public void Connect(string localHost, string host, int port, int timeoutMs)
		{
			mLocalHost = localHost;
			mHost = host;
			mPort = port;
			mClient = new TcpClient();
			Task.Run(() => Run(timeoutMs));
		}

		public void Send(byte[] data, int offset, int count)
		{
			NetworkStream stream = mStream;
			if (stream == null || mClosed != 0)
			{
				log.Warn("Not connected to ", mHost, ":", mPort, " from ", mLocalHost, ", ", count, " bytes dropped");
				return;
			}
			try
			{
				lock (mSendLock)
				{
					stream.Write(data, offset, count);
				}
			}
			catch (Exception e)
			{
				Fail(e);
			}
		}

		public void SilentDispose()
		{
			mSilent = true;
			Close();
		}

		private async Task Run(int timeoutMs)
		{
			try
			{
				using (CancellationTokenSource timeout = new CancellationTokenSource(timeoutMs))
				{
					await mClient.ConnectAsync(mHost, mPort, timeout.Token);
				}
				mStream = mClient.GetStream();
			}
			catch (Exception e)
			{
				if (Interlocked.Exchange(ref mClosed, 1) != 0)
				{
					// Disposed by this end while connecting.
					return;
				}
				mClient.Dispose();
				string reason = e is OperationCanceledException ? "timed out after " + timeoutMs + " ms" : e.Message;
				log.Warn("Could not connect to ", mHost, ":", mPort, " from ", mLocalHost, ": ", reason);
				if (!mSilent && ConnectFailed != null)
				{
					ConnectFailed(this);
				}
				return;
			}

			log.Info("Connected to ", mHost, ":", mPort, " from ", mLocalHost);
			if (!mSilent && Connected != null)
			{
				Connected(this);
			}

			byte[] buffer = new byte[READ_BUFFER_SIZE];
			try
			{
				while (true)
				{
					int read = await mStream.ReadAsync(buffer, 0, buffer.Length);
					if (read == 0)
					{
						break;
					}
					byte[] bytes = new byte[read];
					Buffer.BlockCopy(buffer, 0, bytes, 0, read);
					if (!mSilent && DataReceived != null)
					{
						DataReceived(this, new MemoryStream(bytes));
					}
				}
			}
			catch (Exception e)
			{
				// Reading from a connection closed by this end throws too; that is no error.
				if (mClosed == 0)
				{
					Fail(e);
					return;
				}
			}
			Close();
		}

		private void Fail(Exception e)
		{
			if (mClosed != 0)
			{
				return;
			}
			log.Error("Lost ", mHost, ":", mPort, " from ", mLocalHost, ": ", e.Message);
			if (!mSilent && Errored != null)
			{
				Errored(e);
			}
			Close();
		}

		private void Close()
		{
			if (Interlocked.Exchange(ref mClosed, 1) != 0)
			{
				return;
			}
			if (mClient != null)
			{
				mClient.Dispose();
			}
			if (mStream == null)
			{
				// Closed before the connect finished: Run reports nothing more.
				return;
			}
			log.Info("Disconnected from ", mHost, ":", mPort, " (", mLocalHost, ")");
			if (!mSilent && Disconnected != null)
			{
				Disconnected(this);
			}
		}
	}
}
