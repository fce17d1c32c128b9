/// <summary>
/// 建筑: one row of DataManager's table.
/// </summary>
public class Structure
{
    public int Id;//建筑id
    public int Type;//种类, 面对时的Opt
    public int Category;
    public int Grid;//箱子格数
}
