/// <summary>
/// 信件: one row of DataManager's table.
/// </summary>
public class Letter
{
    public int MinLv;
    public int MaxLv;
    public int MinLe;//信件id起
    public int MaxLe;//信件id止
}
