/// <summary>
/// 重建数据: one row of DataManager's table.
/// </summary>
public class ReBuild
{
    public int Id;
    public int NameTX;//名字文本
}
