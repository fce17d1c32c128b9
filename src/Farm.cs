/// <summary>
/// 农田: one row of DataManager's table.
/// </summary>
public class Farm
{
    public int Id;
    public int NameTX;//名字文本
}
