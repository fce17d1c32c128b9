/// <summary>
/// 祈神: one row of DataManager's table.
/// </summary>
public class PrayGods
{
    public int Id;
    public int NameTX;//名字文本
}
