/// <summary>
/// 完成记录
/// </summary>
public class Completed
{
    public int Id;
    public int Npcid;
}
