/*
 * Keeps one TCP link to the Hall: Connect opens it and starts a background reader that splits the
 * stream into frames and queues each command byte with its payload. Dispatch, on the main thread,
 * drains that queue into ParseRecv.OnRecv and then reports a lost link, set by a failed Connect or
 * by the ending reader, through ParseRecv.OnDis and OnDisConnect. Send writes on the same stream
 * from the caller's thread and needs a successful Connect first.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// The TCP link to the Hall. A background thread reads the frames (a HEAD_BASE, then its payload)
/// into a queue; Dispatch hands them to ParseRecv on the main thread.
/// </summary>
public class ClientConnect
{
    public delegate void OnDisConnectDelegate();
    public OnDisConnectDelegate OnDisConnect;

    private static ClientConnect _instance = new ClientConnect();
    public static ClientConnect Instance
    {
        get { return _instance; }
    }

    private TcpClient m_Client;
    private NetworkStream m_Stream;
    /// <summary>
    /// Shared with the reader thread; every access to it, and to m_Lost, locks on this queue.
    /// </summary>
    private Queue<KeyValuePair<byte, byte[]>> m_Frames = new Queue<KeyValuePair<byte, byte[]>>();
    private bool m_Lost = false;

    public void Connect(string ip, int port)
    {
        try
        {
            m_Client = new TcpClient();
            m_Client.Connect(ip, port);
            m_Stream = m_Client.GetStream();
        }
        catch (Exception e)
        {
            LogManager.LogFile.WriteLogFile(e.ToString());
            // A failed connect is reported like a lost link, on the next Dispatch rather than from
            // here.
            lock (m_Frames)
            {
                m_Lost = true;
            }
            return;
        }
        Thread reader = new Thread(Receive);
        reader.IsBackground = true;
        reader.Start(m_Stream);
        AssetsBundleControl.OnConnected();
    }

    private void Receive(object state)
    {
        NetworkStream stream = (NetworkStream)state;
        int headLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(HEAD_BASE));
        try
        {
            while (true)
            {
                byte[] head = ReadFull(stream, headLength);
                if (head == null)
                {
                    break;
                }
                HEAD_BASE hb = (HEAD_BASE)PublicTools.Converter.BytesToStruct2(head, typeof(HEAD_BASE));
                // A length of 0 gives an empty payload without reading anything, and the frame is
                // still queued.
                byte[] payload = ReadFull(stream, hb.wLength);
                if (payload == null)
                {
                    break;
                }
                lock (m_Frames)
                {
                    m_Frames.Enqueue(new KeyValuePair<byte, byte[]>(hb.cbCmd, payload));
                }
            }
        }
        catch (Exception e)
        {
            LogManager.LogFile.WriteLogFile(e.ToString());
        }
        // Reached when the stream closes or after any read error, so the link is marked lost once
        // the reader stops.
        lock (m_Frames)
        {
            m_Lost = true;
        }
    }

    /// <summary>
    /// Reads exactly count bytes; null when the link closes first.
    /// </summary>
    private static byte[] ReadFull(NetworkStream stream, int count)
    {
        byte[] data = new byte[count];
        int read = 0;
        while (read < count)
        {
            // Read may return fewer bytes than asked: for count 10, reads of 4 then 6 fill the
            // array; 0 means the peer closed the link.
            int n = stream.Read(data, read, count - read);
            if (n <= 0)
            {
                return null;
            }
            read += n;
        }
        return data;
    }

    /// <summary>
    /// Main thread: hands the queued frames to ParseRecv in arrival order, then reports a lost link
    /// once.
    /// </summary>
    public void Dispatch()
    {
        KeyValuePair<byte, byte[]>[] frames;
        bool lost;
        lock (m_Frames)
        {
            // The batch is copied out under the lock, so handlers run without holding it; frames
            // that arrive meanwhile wait for the next Dispatch.
            frames = m_Frames.ToArray();
            m_Frames.Clear();
            lost = m_Lost;
            m_Lost = false;
        }
        foreach (var frame in frames)
        {
            try
            {
                ParseRecv.OnRecv(frame.Key, frame.Value);
            }
            catch (Exception e)
            {
                LogManager.LogFile.WriteLogFile(e.ToString());
            }
        }
        // Checked after the batch, so frames that arrived before the loss are handled before OnDis
        // runs.
        if (lost)
        {
            ParseRecv.OnDis();
            if (OnDisConnect != null)
            {
                OnDisConnect();
            }
        }
    }

    public void Send(byte cmd, byte[] payload)
    {
        HEAD_BASE hb = new HEAD_BASE();
        hb.cbCmd = cmd;
        hb.wLength = (ushort)payload.Length;
        byte[] head = PublicTools.Converter.StructToBytes2(hb);
        byte[] frame = new byte[head.Length + payload.Length];
        Buffer.BlockCopy(head, 0, frame, 0, head.Length);
        Buffer.BlockCopy(payload, 0, frame, head.Length, payload.Length);
        m_Stream.Write(frame, 0, frame.Length);
    }
}
