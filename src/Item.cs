/// <summary>
/// 物品: one row of DataManager's table.
/// </summary>
public class Item
{
    public int Id;
    public int ObjectId;//建筑
    public int Type;//物品类型
}
