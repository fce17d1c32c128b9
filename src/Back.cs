/// <summary>
/// 随身物品: one row of DataManager's table.
/// </summary>
public class Back
{
}
