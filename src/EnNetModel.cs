/// <summary>
/// 签名后的消息
/// </summary>
public class EnNetModel
{
    public long t;//时间戳
    public string d;//消息
    public string s;//签名
    public string v;//版本
    public string p;//平台
}
