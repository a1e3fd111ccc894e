using System;
using System.Net.Sockets;
using UnityEngine;
using PKGMETA;
using tsf4g_tdr_csharp;

/// <summary>
/// 网络管理: holds the one outgoing client packet (sendPkg) that callers fill in, then sends it
/// with SendPackage: packed with TDR, over TCP, to the game server named by the settings
/// GAME_SERVER_HOST (default 127.0.0.1) and GAME_SERVER_PORT (default 8001), read in Awake.
/// The connection opens on the first send and again after a failure; without a server the packet
/// is dropped with a warning. Each packet passes DataStatistics.MessageHook on its way out.
/// The instance is the last one to run Awake.
/// </summary>
public class NetworkManager : MonoBehaviour
{
    private static NetworkManager instance;
    public static NetworkManager Instance
    {
        get
        {
            return instance;
        }
    }

    public CSPkg sendPkg = new CSPkg();
    public string serverHost;
    public int serverPort;

    private TcpClient client;
    private byte[] packBuffer = new byte[64 * 1024];

    void Awake()
    {
        instance = this;
        serverHost = Environment.GetEnvironmentVariable("GAME_SERVER_HOST");
        if (string.IsNullOrEmpty(serverHost))
        {
            serverHost = "127.0.0.1";
        }
        if (!int.TryParse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT"), out serverPort))
        {
            serverPort = 8001;
        }
    }

    void OnDestroy()
    {
        CloseConnection();
    }

    public void SendPackage()
    {
        DataStatistics statistics = DataStatistics.GetInstance();
        if (statistics != null)
        {
            statistics.MessageHook(sendPkg);
        }

        int usedSize = 0;
        TdrError.ErrorType ret = sendPkg.pack(ref packBuffer, packBuffer.Length, ref usedSize, 0);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            Debug.LogWarning("NetworkManager: message " + sendPkg.stHead.wMsgID + " not packed: " + ret);
            return;
        }
        try
        {
            if (client == null || !client.Connected)
            {
                CloseConnection();
                client = new TcpClient();
                client.Connect(serverHost, serverPort);
            }
            client.GetStream().Write(packBuffer, 0, usedSize);
        }
        catch (Exception e)
        {
            Debug.LogWarning("NetworkManager: message " + sendPkg.stHead.wMsgID + " not sent to " + serverHost + ":" + serverPort + ": " + e.Message);
            CloseConnection();
        }
    }

    private void CloseConnection()
    {
        if (client != null)
        {
            client.Close();
            client = null;
        }
    }
}
