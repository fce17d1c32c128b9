/// <summary>
/// 学习: one row of DataManager's table.
/// </summary>
public class Study
{
    public int Id;
    public int Type;//天赋
    public int Lv;
    public int NameTX;
}
