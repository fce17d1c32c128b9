/// <summary>
/// 随身物品: one row of DataManager's table.
/// </summary>
public class Back
{
    public int Id;
    public int IconId;
    public int NameTX;//名字文本
}
