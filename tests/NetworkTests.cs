/*
 * Checks the socket link to a local GameServer in four cases. These are a sent message coming back
 * and being handled, packet framing in the receive cache, reconnecting after the socket drops, and
 * closing on quit. Connected starts the server before the game so the start can join it, and
 * returns the NetworkSocketManager on the UiManager object. The receive thread fills reNetlist and
 * the frame loop drains it, so tests poll or run frames to cross between the two.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

/// <summary>The server link that the start joins: a round trip, split and joined packets, a lost socket and reconnecting, and closing on quit.</summary>
public class NetworkTests
{
    static NetworkSocketManager Connected()
    {
        GameServer.Start();
        Play.Start();
        return UiManager._Instance.GetComponent<NetworkSocketManager>();
    }

    [Fact]
    public void AMessageComesBackAndIsHandledOnTheNextPhysicsStep()
    {
        NetworkSocketManager network = Connected();
        TextWriter console = Console.Out;
        var log = new StringWriter();
        // Console output is captured because the handled message is seen only through what it
        // writes. The finally block restores the original writer even when an assertion fails.
        Console.SetOut(log);
        try
        {
            network.Send(1001, JsonConvert.SerializeObject(new ReNetModel { c = 7, m = "你好" }));
            Stopwatch clock = Stopwatch.StartNew();
            // Polls for up to five seconds for the receive thread to queue the echoed reply.
            // Assert.Single then also rules out a duplicate.
            while (network.reNetlist.Count == 0 && clock.ElapsedMilliseconds < 5000)
            {
                System.Threading.Thread.Sleep(10);
            }
            Assert.Single(network.reNetlist);
            // One frame runs the physics step that takes the queued message off reNetlist and
            // handles it.
            Runner.Frame();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Empty(network.reNetlist);
        Assert.Contains("ReNetModel", log.ToString().Split('\n').Select(l => l.Trim()));
        Assert.Contains("你好", log.ToString());
    }

    [Fact]
    public void APacketIsDecodedOnceWholeAndTwoInOneReadAreBothQueued()
    {
        Play.Start();
        // A bare component with no connection, so StartReceive here only parses bytes put into
        // Cache by hand.
        NetworkSocketManager network = new GameObject("Net").AddComponent<NetworkSocketManager>();
        string reply = JsonConvert.SerializeObject(new ReEnNetModel { d = JsonConvert.SerializeObject(new ReNetModel { c = 1001, m = "{}" }) });
        byte[] frame = Tools.EncodePacket(Encoding.UTF8.GetBytes(reply));
        // The first ten bytes are not a whole frame, so nothing may be queued and the bytes must
        // wait in Cache.
        network.Cache.AddRange(frame.Take(10));
        network.StartReceive();
        Assert.Empty(network.reNetlist);
        network.Cache.AddRange(frame.Skip(10));
        network.StartReceive();
        Assert.Equal(1001, network.reNetlist.Single().c);
        Assert.Empty(network.Cache);
        // Two frames in one read must both decode: the one queued earlier plus two gives a count
        // of 3, with nothing left in Cache.
        network.Cache.AddRange(frame.Concat(frame));
        network.StartReceive();
        Assert.Equal(3, network.reNetlist.Count);
        Assert.Empty(network.Cache);
    }

    [Fact]
    public void ALostSocketEndsTheReceiveThreadAndAnewConnectsAgain()
    {
        NetworkSocketManager network = Connected();
        NetworkSocketManager.clientsocket.Close();
        // Closing the shared static socket must make the receive thread exit within two seconds.
        Assert.True(network.Clientthread.Join(2000));
        // StartCoroutine runs Anew only up to its first yield right away. The asserts that follow
        // therefore need the reconnect and the new thread to happen before that yield.
        network.StartCoroutine(network.Anew());
        Assert.True(NetworkSocketManager.clientsocket.Connected);
        Assert.True(network.Clientthread.IsAlive);
    }

    [Fact]
    public void TheConnectionClosesOnQuit()
    {
        NetworkSocketManager network = Connected();
        Assert.True(NetworkSocketManager.clientsocket.Connected);
        // After Quit and one frame the receive thread must end and the socket must no longer be
        // connected.
        Application.Quit();
        Runner.Frame();
        Assert.True(Runner.HasQuit);
        Assert.True(network.Clientthread.Join(2000));
        Assert.False(NetworkSocketManager.clientsocket.Connected);
    }
}
