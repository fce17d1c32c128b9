/// <summary>
/// 鱼塘: one row of DataManager's table.
/// </summary>
public class Fish
{
}
