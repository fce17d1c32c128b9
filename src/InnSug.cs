/// <summary>
/// 建议: one row of DataManager's table.
/// </summary>
public class InnSug
{
    public int Id;
    public int PropId;
    public int PropNum;
    public int Gold;
}
