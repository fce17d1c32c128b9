/// <summary>
/// 能力: one row of DataManager's table.
/// </summary>
public class Ability
{
}
