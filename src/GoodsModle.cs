/// <summary>
/// 物品数据: one row of DataManager's table.
/// </summary>
public class GoodsModle
{
}
