/// <summary>
/// 工具
/// </summary>
public class AcctonTool
{
    public int Id;
    public int Dp;//耐久
    public int MaxDp;
}
