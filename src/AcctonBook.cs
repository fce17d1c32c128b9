/// <summary>
/// 配方
/// </summary>
public class AcctonBook
{
    public int Id;
    public int state;//2 已解锁
}
