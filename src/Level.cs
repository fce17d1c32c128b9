/// <summary>
/// 等级经验: one row of DataManager's table.
/// </summary>
public class Level
{
    public int Id;//等级
    public int Exp;//升到下一级的经验
}
