/*
 * Runs the client against a real loopback TcpListener that plays the hall. A frame on the wire is
 * a command byte, a 16-bit length with its low byte first, and then the payload; ReadFrame and
 * Send use that layout. On connecting, the client sends a version frame and then an empty ready
 * frame. Frames from the hall are only handled as PlayerLoop.Step pumps, so StepUntil steps every
 * 10 ms for up to 5 seconds. Closing the link or failing to connect must end in OnDisConnect,
 * which sets m_Lost.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class ConnectTests : IDisposable
{
    /// <summary>
    /// The pump object hosts UnityToLua, so its per-frame work runs whenever a test steps the loop.
    /// </summary>
    private readonly GameObject m_Pump = new GameObject("pump");
    private bool m_Lost;

    public ConnectTests()
    {
        Setup.Reset();
        m_Pump.AddComponent<UnityToLua>();
        ClientConnect.Instance.OnDisConnect = () => m_Lost = true;
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(m_Pump);
    }

    private static void StepUntil(Func<bool> done)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done() && clock.ElapsedMilliseconds < 5000)
        {
            PlayerLoop.Step();
            System.Threading.Thread.Sleep(10);
        }
        Assert.True(done());
    }

    private static byte[] ReadFrame(NetworkStream stream, out byte cmd)
    {
        byte[] head = new byte[3];
        // A single Read may return fewer bytes than asked, so the loop keeps reading until all 3
        // header bytes have arrived.
        for (int n = 0; n < 3; n += stream.Read(head, n, 3 - n)) { }
        cmd = head[0];
        byte[] payload = new byte[BitConverter.ToUInt16(head, 1)];
        for (int n = 0; n < payload.Length; n += stream.Read(payload, n, payload.Length - n)) { }
        return payload;
    }

    private static void Send(NetworkStream stream, byte cmd, byte[] payload)
    {
        // Length 300, for example, is written as bytes 44 and 1, which ReadFrame's
        // BitConverter.ToUInt16 reads back on a little-endian machine.
        stream.Write(new byte[] { cmd, (byte)payload.Length, (byte)(payload.Length >> 8) }, 0, 3);
        stream.Write(payload, 0, payload.Length);
    }

    [Fact]
    public void TheHallGetsVersionAndReadyAndItsFramesReachTheTable()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        UnityToLua.ConnectServer("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        using (TcpClient hall = listener.AcceptTcpClient())
        {
            listener.Stop();
            NetworkStream stream = hall.GetStream();
            byte cmd;
            Assert.Equal(BitConverter.GetBytes(SocketSend.FRAME_VERSION), ReadFrame(stream, out cmd));
            Assert.Equal(SocketSend.CMD_GAME_VERSION, cmd);
            Assert.Empty(ReadFrame(stream, out cmd));
            Assert.Equal(SocketSend.CMD_GAME_READY, cmd);

            // The hall sends a user-join frame, then a ready frame for the same id, then a command
            // the test does not otherwise use; the link must stay up throughout.
            Send(stream, 2, Setup.Bytes(Setup.User(9, "乙")));
            Send(stream, 6, Setup.Id(9));
            Send(stream, 200, new byte[] { 1, 2 });
            StepUntil(() => GameData.FindUserInfoByUserID(9) >= 0 && GameData.m_UserInfoList[GameData.FindUserInfoByUserID(9)].nState == (int)USER_STATUS.US_READY);
            Assert.False(m_Lost);
        }
        // Leaving the using block closes the hall's socket, and the client must notice and report
        // a lost link.
        StepUntil(() => m_Lost);
    }

    [Fact]
    public void AFailedConnectionEndsLikeALostLink()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // The port is taken and released at once, so nothing listens there and the connect is
        // refused.
        listener.Stop();

        UnityToLua.ConnectServer("127.0.0.1", port);

        StepUntil(() => m_Lost);
    }
}
