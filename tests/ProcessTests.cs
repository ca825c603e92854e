/*
 * Starts the built frame as a separate dotnet process inside a temporary copy of the hall folder,
 * passing the game id, room and port as arguments. With a listening port it must connect and send
 * the version frame and then the ready frame. It must also print its arguments and config, create
 * the RunLog folder, and exit once the link closes. With only two arguments and no command file it
 * must exit before any asset path is printed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

/// <summary>The frame started as its own process, as the Hall starts it.</summary>
public class ProcessTests
{
    private static string HallCopy()
    {
        // Each run gets its own temporary hall copy, so files the frame writes never touch the
        // shared test folder.
        string hall = Path.Combine(Path.GetTempPath(), "frame-hall-" + Guid.NewGuid().ToString("N"));
        Setup.CopyFolder(Path.Combine(AppContext.BaseDirectory, "HallFolder"), hall);
        return hall;
    }

    private static Process StartFrame(string hall, string arguments)
    {
        ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Frame.Example.dll") + "\" " + arguments);
        info.WorkingDirectory = hall;
        info.RedirectStandardOutput = true;
        info.UseShellExecute = false;
        return Process.Start(info);
    }

    [Fact]
    public async Task TheFrameConnectsToTheHallAndQuitsWhenTheLinkCloses()
    {
        string hall = HallCopy();
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        Process frame = StartFrame(hall, "7 room " + port);
        // Standard output is drained from the start, so a full pipe cannot block the child before
        // it exits.
        Task<string> output = frame.StandardOutput.ReadToEndAsync();

        TcpClient link = await listener.AcceptTcpClientAsync().WaitAsync(TimeSpan.FromSeconds(30));
        listener.Stop();
        using (link)
        {
            // The version frame is a 3-byte header plus a 4-byte payload and the ready frame is a
            // bare 3-byte header, so the ready command sits at index 7.
            byte[] frames = new byte[3 + 4 + 3];
            NetworkStream stream = link.GetStream();
            for (int n = 0; n < frames.Length; n += stream.Read(frames, n, frames.Length - n)) { }
            Assert.Equal(SocketSend.CMD_GAME_VERSION, frames[0]);
            Assert.Equal(SocketSend.CMD_GAME_READY, frames[7]);
        }

        // Disposing the link closed it, and the frame is expected to quit within 30 seconds.
        Assert.True(frame.WaitForExit(30000));
        string text = await output;
        // Each command-line argument is printed on its own line.
        Assert.Contains("7\nroom\n" + port + "\n", text);
        Assert.Contains("config.ini: config_width = 1280, height = 720, rightPanelWidth = 189", text);
        Assert.True(Directory.Exists(hall + "/U3DGames/7/RunLog"));
    }

    [Fact]
    public async Task WithTooFewArgumentsAndNoCommandFileTheFrameQuits()
    {
        string hall = HallCopy();
        Process frame = StartFrame(hall, "7 room");
        Task<string> output = frame.StandardOutput.ReadToEndAsync();

        Assert.True(frame.WaitForExit(30000));
        // The missing "gameAssetPath" output and RunLog folder show the frame stopped before
        // setting up its game assets.
        Assert.DoesNotContain("gameAssetPath", await output);
        Assert.False(Directory.Exists(hall + "/U3DGames/7/RunLog"));
    }
}
