/// <summary>
/// 天赋: one row of DataManager's table.
/// </summary>
public class Talent
{
}
