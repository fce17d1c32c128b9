/// <summary>
/// 农田: one row of DataManager's table.
/// </summary>
public class Farm
{
}
