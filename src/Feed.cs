/// <summary>
/// 动态: one row of DataManager's table.
/// </summary>
public class Feed
{
}
