/// <summary>
/// 精进: one row of DataManager's table.
/// </summary>
public class Improve
{
}
