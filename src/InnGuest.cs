/// <summary>
/// 客人: one row of DataManager's table.
/// </summary>
public class InnGuest
{
}
