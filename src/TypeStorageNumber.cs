/// <summary>
/// 类型建造数
/// </summary>
public class TypeStorageNumber
{
    public int Id;
    public int Number;
}
