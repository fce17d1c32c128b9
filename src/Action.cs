/// <summary>
/// 行为: one row of DataManager's table.
/// </summary>
public class Action
{
}
