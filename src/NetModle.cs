/// <summary>
/// 发给服务器的消息
/// </summary>
public class NetModle
{
    public int c;//操作码
    public string m;//内容
}
