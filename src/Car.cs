/// <summary>
/// 坐骑: one row of DataManager's table.
/// </summary>
public class Car
{
}
