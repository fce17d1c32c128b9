/// <summary>
/// 关系数据: one row of DataManager's table.
/// </summary>
public class Friend
{
    public int Id;
    public int NpcName;//名字文本
}
