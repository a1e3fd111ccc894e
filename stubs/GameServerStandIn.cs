// Game-server stand-in: no game server exists here. This one listens on loopback, reads the
// client packets NetworkManager sends (framing from CSPkg's head: wMsgID, 2 bytes, then the body
// length, 4 bytes, both big-endian, then the body) and prints each packet's message id and
// length. It answers nothing. Start it with GameServerStandIn.Start(port) (0 picks a free port),
// or StartIfEnabled() when the env var GAME_SERVER_STANDIN=1 (port from GAME_SERVER_PORT,
// default 8001).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class GameServerStandIn
{
    public const int HeadSize = 6;

    private TcpListener listener;
    private readonly List<KeyValuePair<ushort, int>> received = new List<KeyValuePair<ushort, int>>();

    public int Port { get; private set; }

    public static GameServerStandIn Start(int port)
    {
        GameServerStandIn server = new GameServerStandIn();
        server.listener = new TcpListener(IPAddress.Loopback, port);
        server.listener.Start();
        server.Port = ((IPEndPoint)server.listener.LocalEndpoint).Port;
        Console.WriteLine("game server stand-in: listening on 127.0.0.1:" + server.Port);
        Thread accept = new Thread(server.AcceptLoop);
        accept.IsBackground = true;
        accept.Start();
        return server;
    }

    public static GameServerStandIn StartIfEnabled()
    {
        if (Environment.GetEnvironmentVariable("GAME_SERVER_STANDIN") != "1")
        {
            return null;
        }
        int port;
        if (!int.TryParse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT"), out port))
        {
            port = 8001;
        }
        return Start(port);
    }

    // The packets received so far: message id and whole length (head + body).
    public List<KeyValuePair<ushort, int>> Received
    {
        get
        {
            lock (received)
            {
                return new List<KeyValuePair<ushort, int>>(received);
            }
        }
    }

    public void Stop()
    {
        listener.Stop();
    }

    private void AcceptLoop()
    {
        try
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread read = new Thread(() => ReadLoop(client));
                read.IsBackground = true;
                read.Start();
            }
        }
        catch (SocketException)
        {
            // Stopped.
        }
        catch (ObjectDisposedException)
        {
        }
    }

    private void ReadLoop(TcpClient client)
    {
        using (client)
        {
            NetworkStream stream = client.GetStream();
            byte[] head = new byte[HeadSize];
            while (ReadFull(stream, head, HeadSize))
            {
                ushort msgId = (ushort)((head[0] << 8) | head[1]);
                int bodyLen = (head[2] << 24) | (head[3] << 16) | (head[4] << 8) | head[5];
                if (bodyLen < 0 || !ReadFull(stream, new byte[bodyLen], bodyLen))
                {
                    break;
                }
                lock (received)
                {
                    received.Add(new KeyValuePair<ushort, int>(msgId, HeadSize + bodyLen));
                }
                Console.WriteLine("game server: msg " + msgId + " length " + (HeadSize + bodyLen));
            }
        }
    }

    private static bool ReadFull(NetworkStream stream, byte[] buf, int count)
    {
        int got = 0;
        try
        {
            while (got < count)
            {
                int n = stream.Read(buf, got, count - got);
                if (n <= 0)
                {
                    return false;
                }
                got += n;
            }
        }
        catch (Exception)
        {
            return false;
        }
        return true;
    }
}
