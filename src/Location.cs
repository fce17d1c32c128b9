/// <summary>
/// 定位: one row of DataManager's table.
/// </summary>
public class Location
{
}
