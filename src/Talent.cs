/// <summary>
/// 天赋: one row of DataManager's table.
/// </summary>
public class Talent
{
    public int Id;
    public int Type;//能力类型
    public int NameTX;//名字文本
}
