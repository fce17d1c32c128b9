using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;

public class NetworkSocketManager : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance of this class shares one connection and a new Init replaces it.
    /// </summary>
    public static Socket clientsocket;//客户端连接到服务器的socket   是静态的只能连接一个服务器
    /// <summary>
    /// Bytes received but not yet formed into a whole packet; the receive thread appends to it.
    /// </summary>
    public List<byte> Cache = new List<byte>();//缓存   接收服务端发的不完整的数据   包头包尾,队列消息类型箱子,消息类型	
    /// <summary>
    /// Filled by the receive thread and emptied on the main thread in FixedUpdate, so it is a
    /// thread-safe queue.
    /// </summary>
    public ConcurrentQueue<ReNetModel> reNetlist = new ConcurrentQueue<ReNetModel>();
    public Thread Clientthread;
    public void Init()
    {
        // Connect blocks the caller until the server answers or the connect fails.
        clientsocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        IPEndPoint remote = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 1234);//服务器的   IP端口号   终点
        clientsocket.Connect(remote);//连接服务器
        Clientthread = new Thread(ClientServer);//开启线程接收服务器
        Clientthread.Start();
        StopCoroutine("Anew");
    }

    /// <summary>
    /// Decodes every whole packet in the cache, one after another, so a read holding two packets
    /// queues both.
    /// </summary>
    public void StartReceive()
    {
        byte[] CelSpacket = Tools.DecodePackets(ref Cache);
        if (CelSpacket == null)
        {
            return;
        }
        print("接收客户端消息" + Encoding.UTF8.GetString(CelSpacket, 0, CelSpacket.Length));
        // The payload d is a JSON string, so it is deserialized a second time to get the message.
        ReEnNetModel reEnNetModel = JsonConvert.DeserializeObject<ReEnNetModel>(Encoding.UTF8.GetString(CelSpacket, 0, CelSpacket.Length));
        reNetlist.Enqueue(JsonConvert.DeserializeObject<ReNetModel>(reEnNetModel.d));
        StartReceive();
    }

    /// <summary>
    /// 接收服务端消息   异步线程
    /// </summary>
    public void ClientServer()
    {
        // A lost or closed connection ends the thread, as a zero-length read does; any other
        // exception (a malformed packet) is swallowed and the loop reads on.
        while (true)
        {
            try
            {
                // Reads at most 100 bytes at a time; longer packets build up in Cache over several
                // reads.
                byte[] bytes = new byte[100];
                int length = clientsocket.Receive(bytes);
                if (length == 0)
                {
                    break;
                }
                Console.WriteLine(length);
                Cache.AddRange(bytes.Take(length));//缓存进缓存区
                StartReceive();
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                break;
            }
            catch
            {
            }

        }
    }

    private void FixedUpdate()
    {
        Debug.Log("NSM1");
        // Handles only one queued message per physics step, so a burst is worked off across later
        // steps.
        if (reNetlist.TryDequeue(out ReNetModel reNetModel))
        {
            GetMessage(reNetModel);
        }
    }

    public void Send( int OpCode , string Message)
    {
        print(Message);
        NetModle netModle = new NetModle();
        netModle.c = OpCode;
        netModle.m =Message;
        Send(netModle);
    }

    public void Send(NetModle netModle)
    {
        string strjson = JsonConvert.SerializeObject(netModle);
        Send(strjson);
    }
    public void Send(string message)
    {
        //构建发送给服务器消息对象
        EnNetModel enNetModle = new EnNetModel();
        enNetModle.t = Tools.GetTimestamp();
        enNetModle.d = message;
        // The signature covers the payload, timestamp, version and platform, so those must match
        // the v and p fields below.
        enNetModle.s = Tools.Encryption( enNetModle.d,  enNetModle.t, "v1",  "Android",  "YOUR_SIGN_KEY");
        enNetModle.v = "v1";
        enNetModle.p = "Android";
        string strjson = JsonConvert.SerializeObject(enNetModle);
        print("发送给服务器的消息" + strjson);
        //封包
        byte[] SurPacket = Tools.EncodePacket(Encoding.UTF8.GetBytes(strjson));
        clientsocket.Send(SurPacket);
    }
    private void OnDestroy()
    {
        if (Clientthread != null)
        {
            Clientthread.Interrupt();
            Clientthread.Abort();
        }
        if (clientsocket != null)
        {
            clientsocket.Close();
        }

    }



    private void OnApplicationQuit()
    {
        SocketQuit();
    }

    private void SocketQuit()
    {
        if (Clientthread != null)
        {
            Clientthread.Interrupt();
            Clientthread.Abort();
        }
        if (clientsocket != null)
        {
            clientsocket.Close();
        }
    }

    bool IsSocketConnected()
    {
        //检验socket状态的方法  非阻塞发送函数 传入单数组 返回是否为空或有异常连接
        bool result = true;//返回值
        bool blockingState = clientsocket.Blocking;//阻塞状态  客户端发送时定义

        try
        {
            byte[] tmp = new byte[1];
            clientsocket.Blocking = false;//非阻塞
            clientsocket.Send(tmp, 0, 0);
            result = true;
        }
        catch (SocketException e)
        {
            // Native error 10035 (would block) is treated as still connected, so only other socket
            // errors count as a lost connection.
            if (e.NativeErrorCode.Equals(10035))
            {
                result = true;
            }
            else
            {
                result = false;
            }

        }
        finally
        {
            // The caller's blocking mode is put back even when the test send throws.
            clientsocket.Blocking = blockingState;//当前状态恢复原状
        }
        return result;
    }

    public IEnumerator Anew()
    {
        clientsocket.Close();
        Clientthread.Interrupt();
        Clientthread.Abort();
        Init();
        yield return new WaitForSeconds(5);
    }

    public void GetMessage(ReNetModel reNetModel)
    {
        switch(reNetModel.c)
        {
            case 1001:
                Debug.Log(JsonConvert.DeserializeObject<ReNetModel>(reNetModel.m));
                break;
        }
    }
}
