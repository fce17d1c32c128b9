/// <summary>
/// 家族: one row of DataManager's table.
/// </summary>
public class Family
{
}
