using System;
using System.IO;

namespace Lib.Engine.Comms
{
	/// <summary>
	/// A connection to a server: raw bytes both ways, no framing. The events may be raised on
	/// worker threads, so a handler that touches the game queues the work for the main thread
	/// (under a lock of its own).
	/// </summary>
	public interface IConnection
	{
		/// <summary>
		/// Bytes as they arrive: one read's worth, which may hold part of a message or several.
		/// </summary>
		event Action<IConnection, MemoryStream> DataReceived;
		event Action<IConnection> Connected;
		/// <summary>
		/// The connect was refused, failed or timed out.
		/// </summary>
		event Action<IConnection> ConnectFailed;
		/// <summary>
		/// An open connection was closed, by either end or by an error; raised once.
		/// </summary>
		event Action<IConnection> Disconnected;
		/// <summary>
		/// A read or a send on the open connection failed; Disconnected follows.
		/// </summary>
		event Action<Exception> Errored;

		/// <summary>
		/// Starts connecting to host:port and returns at once; Connected or ConnectFailed tells
		/// how it went, ConnectFailed after timeoutMs at the latest. localHost names this end in
		/// the log lines.
		/// </summary>
		void Connect(string localHost, string host, int port, int timeoutMs);

		/// <summary>
		/// Writes count bytes of data from offset; dropped, with a log line, while not connected.
		/// </summary>
		void Send(byte[] data, int offset, int count);

		/// <summary>
		/// Closes the connection without raising any more events.
		/// </summary>
		void SilentDispose();
	}
}
