/// <summary>
/// 工具: one row of DataManager's table.
/// </summary>
public class Tool
{
    public int Id;
    public int IconId;
}
