using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;
using Google.Protobuf;
using Protocol;
using AutoGen;
using Xunit;

public class NetworkTests
{
    // Frames [size u16 LE][opcode u16 LE][body]: 1165 with a two-byte body, then 1166 with none.
    private static readonly byte[] m_kFrameA = { 4, 0, 0x8D, 0x04, 0x08, 0x01 };
    private static readonly byte[] m_kFrameB = { 2, 0, 0x8E, 0x04 };

    /// <summary>
    /// The project's own TCP service listening on 127.0.0.1, fed by a plain socket with the given writes (a pause
    /// between them makes each its own read); returns what reaches the receive callback as "opcode:body".
    /// </summary>
    private static List<string> Receive(int iExpected, params byte[][] kWrites)
    {
        SynchronizationContext kOld = SynchronizationContext.Current;
        OneThreadSynchronizationContext kContext = new OneThreadSynchronizationContext();
        SynchronizationContext.SetSynchronizationContext(kContext);
        List<string> kReceived = new List<string>();
        try
        {
            using Network kNetwork = new Network();
            kNetwork.Listen(AppType.AT_GameGateway, AppType.AT_Client, NetworkProtocol.TCP, new IPEndPoint(IPAddress.Loopback, 0),
                (s, from, to, op, bytes, offset, end) => kReceived.Add(op + ":" + Convert.ToHexString(bytes, offset, end - offset)), null, null);
            using TcpClient kClient = new TcpClient();
            kClient.Connect(kNetwork.ListenEndPoint);
            foreach (byte[] kWrite in kWrites)
            {
                kClient.GetStream().Write(kWrite);
                Pump(kContext, () => false, 200);
            }
            Pump(kContext, () => kReceived.Count >= iExpected, 5000);
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(kOld);
        }
        return kReceived;
    }

    private static void Pump(OneThreadSynchronizationContext kContext, Func<bool> kDone, int iMilliseconds)
    {
        Stopwatch kClock = Stopwatch.StartNew();
        while (!kDone() && kClock.ElapsedMilliseconds < iMilliseconds)
        {
            kContext.Update();
            Thread.Sleep(5);
        }
    }

    [Fact]
    public void FramingSplitsAndJoinsReads()
    {
        byte[] kBoth = new byte[m_kFrameA.Length + m_kFrameB.Length];
        m_kFrameA.CopyTo(kBoth, 0);
        m_kFrameB.CopyTo(kBoth, m_kFrameA.Length);
        // Two messages in one read.
        Assert.Equal(new[] { "1165:0801", "1166:" }, Receive(2, kBoth));
        // One message over two reads.
        Assert.Equal(new[] { "1165:0801" }, Receive(1, m_kFrameA[..3], m_kFrameA[3..]));
    }

    // The peer's first packet is there before the client starts reading (the connect callback sends it), so it is
    // handled inside the connection's start; its handler must find the connection's session to answer through.
    [Fact]
    public void APacketThatComesWithTheConnectionFindsItsSession()
    {
        SynchronizationContext kOld = SynchronizationContext.Current;
        OneThreadSynchronizationContext kContext = new OneThreadSynchronizationContext();
        SynchronizationContext.SetSynchronizationContext(kContext);
        TcpListener kPeer = new TcpListener(IPAddress.Loopback, 0);
        kPeer.Start();
        try
        {
            using Network kNetwork = new Network();
            using TcpClient kAccepted = new TcpClient();
            Session kAnswered = null;
            _ = kNetwork.AutoConnect(AppType.AT_Client, AppType.AT_GameGateway, NetworkProtocol.TCP, (IPEndPoint)kPeer.LocalEndpoint,
                (s, from, to, op, bytes, offset, end) => kAnswered = kNetwork.GetAutoConnectedSession(),
                s =>
                {
                    kAccepted.Client = kPeer.AcceptSocket();
                    // On loopback the bytes are in the client's socket when the write returns.
                    kAccepted.GetStream().Write(m_kFrameB);
                }, null, null);
            Pump(kContext, () => kAnswered != null, 5000);
            Assert.NotNull(kAnswered);
        }
        finally
        {
            kPeer.Stop();
            SynchronizationContext.SetSynchronizationContext(kOld);
        }
    }

    // A game-gateway reply goes by its opcode to its handler, which reads the body from offset to the end index.
    [Fact]
    public void GameGatewayDispatchReachesTheHandler()
    {
        UserManager.Instance.m_kUserAsset = new UserAsset();
        bool bBroadcast = false;
        Action kListener = () => bBroadcast = true;
        EventLib.AddListener(GameManager_Event.GameServer2Client_RltMatchingFight, kListener);
        byte[] kBody = new MG_CG_RLT_MATCHING_FIGHT { BattleID = 4004 }.ToByteArray();
        byte[] kPacket = new byte[5 + kBody.Length];
        BitConverter.GetBytes((ushort)MessageID.GameServer_2_Client_RltMatchingFight).CopyTo(kPacket, 3);
        kBody.CopyTo(kPacket, 5);

        StaticGameServer2ClientMessageHandler.Instance.OnReceive(null, AppType.AT_GameGateway, AppType.AT_Client,
            (short)MessageID.GameServer_2_Client_RltMatchingFight, kPacket, 5, kPacket.Length);
        EventLib.RemoveListener(GameManager_Event.GameServer2Client_RltMatchingFight, kListener);

        Assert.Equal(4004, UserManager.Instance.m_kUserAsset.m_iMatchingBattleID);
        Assert.True(bBroadcast);
    }
}
