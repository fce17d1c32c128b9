/// <summary>
/// 鱼塘: one row of DataManager's table.
/// </summary>
public class Fish
{
    public int Id;//鱼塘
    public int PropId;//鱼
}
