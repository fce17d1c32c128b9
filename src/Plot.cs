/// <summary>
/// 剧情: one row of DataManager's table.
/// </summary>
public class Plot
{
}
