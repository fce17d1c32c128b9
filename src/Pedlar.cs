/// <summary>
/// 小贩: one row of DataManager's table.
/// </summary>
public class Pedlar
{
}
