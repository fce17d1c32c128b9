/// <summary>
/// 家派作品: one row of DataManager's table.
/// </summary>
public class Famwork
{
}
