/// <summary>
/// 物品类型数据: one row of DataManager's table.
/// </summary>
public class TypeModle
{
}
