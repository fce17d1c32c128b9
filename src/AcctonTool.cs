/// <summary>
/// 工具
/// </summary>
public class AcctonTool
{
    public int Id;
}
