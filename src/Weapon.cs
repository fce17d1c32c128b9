/// <summary>
/// 武器: one row of DataManager's table.
/// </summary>
public class Weapon
{
    public int Id;
    public int IconId;
    public int NameTX;//名字文本
    public int Type;//2 远程
    public float MinRange;
    public float MaxRange;
}
