/// <summary>
/// 连线: one row of DataManager's table.
/// </summary>
public class InnWay
{
}
