/// <summary>
/// 地图对话: one row of DataManager's table.
/// </summary>
public class MapPron
{
}
