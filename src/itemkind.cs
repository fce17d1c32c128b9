/// <summary>
/// 物品类别: one row of DataManager's table.
/// </summary>
public class itemkind
{
}
