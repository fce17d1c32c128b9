/// <summary>
/// 原因: one row of DataManager's table.
/// </summary>
public class Cause
{
}
