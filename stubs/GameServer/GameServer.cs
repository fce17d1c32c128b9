// Stand-in for the game's server, which cannot be had here. It listens on 127.0.0.1:1234, takes
// the client's frames (a 4-byte little-endian length, then the payload), checks each message's
// signature with the key the client signs with, and answers each signed message with a
// ReEnNetModel whose d is a ReNetModel { c: the opcode received, m: the payload received }, framed
// the same way. A message with a wrong signature is logged and gets no answer.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DataPanel;
using Newtonsoft.Json;

public static class GameServer
{
    public const int Port = 1234;
    const string SignKey = "YOUR_SIGN_KEY";
    static TcpListener listener;

    public static void Main()
    {
        Start();
        Console.WriteLine("Game server on 127.0.0.1:" + Port + "; Enter stops it.");
        // Without a console (stdin closed) it runs until it is killed.
        if (Console.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Starts listening once; each client is served on its own background thread.</summary>
    public static void Start()
    {
        if (listener != null) return;
        listener = new TcpListener(IPAddress.Loopback, Port);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            var cache = new List<byte>();
            var buffer = new byte[1024];
            int read;
            try
            {
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < read; i++) cache.Add(buffer[i]);
                    byte[] payload;
                    while ((payload = Take(cache)) != null)
                    {
                        byte[] answer = Answer(Encoding.UTF8.GetString(payload));
                        if (answer != null) stream.Write(answer, 0, answer.Length);
                    }
                }
            }
            catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
            {
                // The client went away.
            }
        }
    }

    /// <summary>One whole payload taken from the front of the cache, or null while incomplete.</summary>
    static byte[] Take(List<byte> cache)
    {
        if (cache.Count < 4) return null;
        int length = BitConverter.ToInt32(cache.GetRange(0, 4).ToArray(), 0);
        if (cache.Count < 4 + length) return null;
        byte[] payload = cache.GetRange(4, length).ToArray();
        cache.RemoveRange(0, 4 + length);
        return payload;
    }

    static byte[] Answer(string json)
    {
        EnNetModel message = JsonConvert.DeserializeObject<EnNetModel>(json);
        if (message.s != Digest.Md5(message.d + message.t + message.v + message.p + SignKey))
        {
            Console.WriteLine("Game server: refused a message with a wrong signature");
            return null;
        }
        NetModle received = JsonConvert.DeserializeObject<NetModle>(message.d);
        Console.WriteLine("Game server: received " + received.c);
        var reply = new ReEnNetModel { d = JsonConvert.SerializeObject(new ReNetModel { c = received.c, m = received.m }) };
        byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
        var frame = new byte[4 + body.Length];
        BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
        body.CopyTo(frame, 4);
        return frame;
    }
}
