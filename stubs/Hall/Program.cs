// Stands in for the Hall, the lobby program that starts the frame and relays server frames to it
// over loopback TCP. Usage: Hall <port> <frames file>
// It accepts one connection (the frame), prints every frame the frame sends, sends the frames of
// the file in order and then closes the link. A frame is a 3-byte header (byte command, ushort
// payload length, little-endian) followed by the payload, both ways. The file has one frame per
// line, "<command> <payload hex>"; empty lines and text from '#' on are comments.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

static class Program
{
	static int Main(string[] args)
	{
		if (args.Length != 2) {
			Console.Error.WriteLine("usage: Hall <port> <frames file>");
			return 2;
		}
		int port = int.Parse(args[0]);
		List<(byte, byte[])> frames = ReadFrames(args[1]);

		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine("listening on 127.0.0.1:{0}", port);
		TcpClient client = listener.AcceptTcpClient();
		listener.Stop();
		Console.WriteLine("frame connected");
		NetworkStream stream = client.GetStream();

		Thread reader = new Thread(() => ReadLoop(stream));
		reader.IsBackground = true;
		reader.Start();

		Thread.Sleep(1000);	// let the frame load
		foreach ((byte cmd, byte[] payload) in frames) {
			byte[] buf = new byte[3 + payload.Length];
			buf[0] = cmd;
			buf[1] = (byte)payload.Length;
			buf[2] = (byte)(payload.Length >> 8);
			payload.CopyTo(buf, 3);
			stream.Write(buf, 0, buf.Length);
			Console.WriteLine("send cmd={0} len={1}", cmd, payload.Length);
			Thread.Sleep(200);
		}
		Thread.Sleep(1000);	// let the frame's replies print
		client.Close();
		Console.WriteLine("closed");
		return 0;
	}

	static List<(byte, byte[])> ReadFrames(string path)
	{
		List<(byte, byte[])> frames = new List<(byte, byte[])>();
		foreach (string raw in File.ReadAllLines(path)) {
			int hash = raw.IndexOf('#');
			string line = (hash < 0 ? raw : raw.Substring(0, hash)).Trim();
			if (line.Length == 0)
				continue;
			string[] parts = line.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
			byte[] payload = parts.Length > 1 ? Convert.FromHexString(parts[1].Trim()) : new byte[0];
			if (payload.Length > ushort.MaxValue)
				throw new InvalidDataException("payload too long: " + line);
			frames.Add((byte.Parse(parts[0]), payload));
		}
		return frames;
	}

	static void ReadLoop(NetworkStream stream)
	{
		byte[] head = new byte[3];
		try {
			while (true) {
				stream.ReadExactly(head, 0, 3);
				byte[] payload = new byte[head[1] | (head[2] << 8)];
				stream.ReadExactly(payload, 0, payload.Length);
				Console.WriteLine("recv cmd={0} len={1} {2}", head[0], payload.Length,
					Convert.ToHexString(payload).ToLowerInvariant());
			}
		} catch (EndOfStreamException) {
			Console.WriteLine("frame closed the link");
		} catch (IOException) {
		} catch (ObjectDisposedException) {
		}
	}
}
