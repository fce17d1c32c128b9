/// <summary>
/// 对象: one row of DataManager's table.
/// </summary>
public class Config
{
}
