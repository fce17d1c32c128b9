/// <summary>
/// 场景: one row of DataManager's table.
/// </summary>
public class Scenery
{
}
