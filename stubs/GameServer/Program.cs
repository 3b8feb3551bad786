// Plain stand-in for the game's gateway server, written for this project (not the game's server):
// listens on the settings' gateway host and port on this machine, prints each message the client
// sends and sends what its operator types. It keeps no game rules and sends no canned answers.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.belvora.net.proto;
using Game;
using Game.Comms;
using ProtoBuf;

using Action = com.belvora.net.proto.Action;

/// <summary>
/// The gateway stand-in. Frames as the client's GatewayConnection: one Action per frame, written by
/// CalvoLio with a Base128 length prefix, handler GATEWAY, actionId the payload's GPActions value.
/// Operator input, one message a line:
///   ping                                  a GPGatewayPing
///   fw &lt;correlationId&gt; &lt;true|false&gt; [data]  a GPFrameworkApiResponse
///   any other line                        a GPBaseResponse with the line as msg
///                                         (context data: ctx,&lt;path&gt;,&lt;json&gt;)
/// The last client to connect gets what is typed. End of input quits.
/// </summary>
public static class Program
{
    private const string Usage =
        "Type one message a line: 'ping', 'fw <correlationId> <true|false> [data]', or a line for the client (e.g. ctx,<path>,<json>).";

    private static readonly object s_SendLock = new object();
    private static NetworkStream s_Client;

    public static int Main(string[] args)
    {
        Config config = new Config();
        config.Load(Path.Combine(UnityEngine.Application.streamingAssetsPath, "Config.json"));
        int listening = 0;
        foreach (IPAddress address in Dns.GetHostAddresses(config.GATEWAY_HOST))
        {
            TcpListener listener = new TcpListener(address, config.GATEWAY_PORT);
            try
            {
                listener.Start();
            }
            catch (SocketException e)
            {
                Console.WriteLine("Can't listen on " + address + ":" + config.GATEWAY_PORT + ": " + e.Message);
                continue;
            }
            listening++;
            new Thread(() => Accept(listener)) { IsBackground = true }.Start();
        }
        if (listening == 0)
        {
            return 1;
        }
        Console.WriteLine("Gateway stand-in listening on " + config.GATEWAY_HOST + ":" + config.GATEWAY_PORT);
        Console.WriteLine(Usage);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0)
            {
                continue;
            }
            if (line == "ping")
            {
                GPGatewayPing ping = new GPGatewayPing();
                ping.time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                Send(GPActions.GP_GATEWAY_PING, ping, "GPGatewayPing{time=" + ping.time + "}");
            }
            else if (line.StartsWith("fw "))
            {
                string[] parts = line.Split(new[] { ' ' }, 4);
                bool success;
                if (parts.Length < 3 || !bool.TryParse(parts[2], out success))
                {
                    Console.WriteLine(Usage);
                    continue;
                }
                GPFrameworkApiResponse response = new GPFrameworkApiResponse();
                response.correlationId = parts[1];
                response.success = success;
                response.data = parts.Length == 4 ? parts[3] : string.Empty;
                Send(GPActions.GP_FRAMEWORK_API_RESPONSE, response, "GPFrameworkApiResponse{correlationId=" + response.correlationId
                    + ", success=" + response.success + ", data=" + response.data + "}");
            }
            else
            {
                GPBaseResponse response = new GPBaseResponse();
                response.msg = line;
                Send(GPActions.GP_BASE_RESPONSE, response, "GPBaseResponse{msg=" + line + "}");
            }
        }
        return 0;
    }

    private static void Accept(TcpListener listener)
    {
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            Console.WriteLine("Client connected from " + client.Client.RemoteEndPoint);
            lock (s_SendLock)
            {
                s_Client = client.GetStream();
            }
            new Thread(() => Read(client)) { IsBackground = true }.Start();
        }
    }

    /// <summary>Prints each frame the client sends until it disconnects.</summary>
    private static void Read(TcpClient client)
    {
        CalvoLio model = new CalvoLio();
        NetworkStream stream = client.GetStream();
        try
        {
            Action action;
            while ((action = (Action)model.DeserializeWithLengthPrefix(stream, null, typeof(Action), PrefixStyle.Base128, 0)) != null)
            {
                Console.WriteLine("Client: " + Describe(model, action));
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("Client read failed: " + e.Message);
        }
        Console.WriteLine("Client disconnected");
        lock (s_SendLock)
        {
            if (s_Client == stream)
            {
                s_Client = null;
            }
        }
        client.Dispose();
    }

    private static string Describe(CalvoLio model, Action action)
    {
        byte[] payload = action.payload ?? new byte[0];
        switch ((GPActions)action.actionId)
        {
            case GPActions.GP_HELLO_WORLD:
                GPHelloWorld hello = Read<GPHelloWorld>(model, payload);
                return "GPHelloWorld{clientVersion=" + hello.clientVersion + ", clientTechnology=" + hello.clientTechnology + "}";
            case GPActions.GP_BASE_MESSAGE:
                return "GPBaseMessage{msg=" + Read<GPBaseMessage>(model, payload).msg + "}";
            case GPActions.GP_GATEWAY_PONG:
                return "GPGatewayPong{time=" + Read<GPGatewayPong>(model, payload).time + "}";
            case GPActions.GP_FRAMEWORK_API_MESSAGE:
                GPFrameworkApiMessage api = Read<GPFrameworkApiMessage>(model, payload);
                return "GPFrameworkApiMessage{correlationId=" + api.correlationId + ", endpointId=" + api.endpointId
                    + ", params=[" + string.Join(", ", api.@params) + "], data=" + api.data + "}";
            default:
                return "Action{handler=" + action.handler + ", actionId=" + (GPActions)action.actionId + ", payload=" + payload.Length + " bytes}";
        }
    }

    private static T Read<T>(CalvoLio model, byte[] payload)
    {
        return (T)model.Deserialize(new MemoryStream(payload), null, typeof(T));
    }

    private static void Send(GPActions actionId, object message, string text)
    {
        lock (s_SendLock)
        {
            if (s_Client == null)
            {
                Console.WriteLine("No client connected, not sent");
                return;
            }
            MemoryStream frame = GatewayConnection.Frame(actionId, message);
            try
            {
                s_Client.Write(frame.GetBuffer(), 0, (int)frame.Length);
                Console.WriteLine("Sent: " + text);
            }
            catch (IOException e)
            {
                Console.WriteLine("Send failed: " + e.Message);
            }
        }
    }
}
