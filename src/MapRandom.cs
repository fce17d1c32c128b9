/// <summary>
/// 随机出生: one row of DataManager's table.
/// </summary>
public class MapRandom
{
}
