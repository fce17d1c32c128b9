/// <summary>
/// 建筑: one row of DataManager's table.
/// </summary>
public class Structure
{
}
