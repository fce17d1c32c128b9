/// <summary>
/// 客栈: one row of DataManager's table.
/// </summary>
public class Inn
{
}
