/// <summary>
/// 套装: one row of DataManager's table.
/// </summary>
public class Suit
{
}
