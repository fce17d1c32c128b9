/// <summary>
/// 地图重建数据: one row of DataManager's table.
/// </summary>
public class MapReB
{
}
