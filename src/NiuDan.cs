/// <summary>
/// 扭蛋: one row of DataManager's table.
/// </summary>
public class NiuDan
{
    public int Id;
    public int AId;
    public int BId;
    public int CId;
    public int DId;
}
