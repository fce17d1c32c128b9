/// <summary>
/// 订单: one row of DataManager's table.
/// </summary>
public class InnOrder
{
}
