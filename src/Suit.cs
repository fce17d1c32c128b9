/// <summary>
/// 套装: one row of DataManager's table.
/// </summary>
public class Suit
{
    public int Id;
    public int IconId;
    public int NameTX;//名字文本
}
