/// <summary>
/// 世界地图: one row of DataManager's table.
/// </summary>
public class WMap
{
}
