using System;
using System.Collections.Generic;
using System.Text;
using DataPanel;

/// <summary>
/// 网络封包: a frame is a 4-byte little-endian length followed by that many payload bytes.
/// </summary>
public partial class Tools
{
    /// <summary>
    /// 封包
    /// </summary>
    public static byte[] EncodePacket(byte[] data)
    {
        lock (memoryStream)
        {
            memoryStream.SetLength(0);
            memoryStream.Write(BitConverter.GetBytes(data.Length), 0, 4);
            memoryStream.Write(data, 0, data.Length);
            return memoryStream.ToArray();
        }
    }

    /// <summary>
    /// 解包: one whole payload, taken out of the cache, or null while the packet is incomplete.
    /// </summary>
    public static byte[] DecodePackets(ref List<byte> cache)
    {
        if (cache.Count < 4)
        {
            return null;
        }
        int length = BitConverter.ToInt32(cache.GetRange(0, 4).ToArray(), 0);
        if (cache.Count < 4 + length)
        {
            return null;
        }
        byte[] data = cache.GetRange(4, length).ToArray();
        cache.RemoveRange(0, 4 + length);
        return data;
    }

    /// <summary>
    /// 时间戳, Unix seconds.
    /// </summary>
    public static long GetTimestamp()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>
    /// 签名: hex MD5 over the payload, time, version, platform and key.
    /// </summary>
    public static string Encryption(string d, long t, string v, string p, string key)
    {
        return Digest.Md5(d + t + v + p + key);
    }
}
