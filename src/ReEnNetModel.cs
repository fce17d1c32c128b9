/// <summary>
/// 服务器回复
/// </summary>
public class ReEnNetModel
{
    public string d;//消息
}
