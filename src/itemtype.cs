/// <summary>
/// 物品类型: one row of DataManager's table.
/// </summary>
public class itemtype
{
    public int Id;
    public int NameTX;//名字文本
}
