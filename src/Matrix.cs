/// <summary>
/// 矩阵图数据: one row of DataManager's table.
/// </summary>
public class Matrix
{
    public int Id;
    public int NameTX;//名字文本
}
