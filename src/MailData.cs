/// <summary>
/// 信件
/// </summary>
public class MailData
{
    public int Id;
    public int state;//0 未读
    public int orderNum;//排序
}
