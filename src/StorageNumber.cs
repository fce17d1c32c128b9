/// <summary>
/// 物品建造数
/// </summary>
public class StorageNumber
{
    public int Id;
    public int Number;
}
