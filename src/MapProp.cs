/// <summary>
/// 地图物品: one row of DataManager's table.
/// </summary>
public class MapProp
{
}
