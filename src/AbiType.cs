/// <summary>
/// 能力类型: one row of DataManager's table.
/// </summary>
public class AbiType
{
    public int Id;
    public int NameTX;//名字文本
}
