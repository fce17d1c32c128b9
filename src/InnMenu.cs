/// <summary>
/// 菜单: one row of DataManager's table.
/// </summary>
public class InnMenu
{
    public int Id;
    public int PropId;
    public int PropNum;
    public int Gold;
    public int Menu;//建议组
    public int Time;//用餐时间
}
