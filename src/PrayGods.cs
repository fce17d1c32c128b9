/// <summary>
/// 祈神: one row of DataManager's table.
/// </summary>
public class PrayGods
{
}
