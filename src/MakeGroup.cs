/// <summary>
/// 动作组: one row of DataManager's table.
/// </summary>
public class MakeGroup
{
}
