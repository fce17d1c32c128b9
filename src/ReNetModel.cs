/// <summary>
/// 服务器消息
/// </summary>
public class ReNetModel
{
    public int c;//操作码
    public string m;//内容
}
