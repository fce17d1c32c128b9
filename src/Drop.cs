/// <summary>
/// 掉落: one row of DataManager's table.
/// </summary>
public class Drop
{
    public int Id;
    public int ProductId;//生产行
    public int Ratio;//万分比
}
