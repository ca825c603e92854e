using System;

/// <summary>
/// Requests from the frame to the Hall.
/// </summary>
public class SocketSend
{
    // Command numbers that ParseRecv does not read.
    public const byte CMD_GAME_VERSION = 11;
    public const byte CMD_GAME_READY = 12;

    public const int FRAME_VERSION = 1;

    public static void SendGameVersion()
    {
        ClientConnect.Instance.Send(CMD_GAME_VERSION, BitConverter.GetBytes(FRAME_VERSION));
    }

    public static void SendGameReady()
    {
        ClientConnect.Instance.Send(CMD_GAME_READY, new byte[0]);
    }
}
