/// <summary>
/// 生产: one row of DataManager's table.
/// </summary>
public class Product
{
    public int Id;
    public int PropId;
    public int Amount;
}
