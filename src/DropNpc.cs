/// <summary>
/// 掉落表: one row of DataManager's table.
/// </summary>
public class DropNpc
{
    public int Id;
    public int NpcId;
    public int Ratio;//万分比
    public int Type;//1敌人 2/3飞行
}
