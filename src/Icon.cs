/// <summary>
/// 图标: one row of DataManager's table.
/// </summary>
public class Icon
{
}
