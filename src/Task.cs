/// <summary>
/// 任务: one row of DataManager's table.
/// </summary>
public class Task
{
    public int Id;
    public int Title;
    public int Type;
    public int NpcId;//目标
    public int NpcNum;//数量
    public int TipsTX;
}
