/// <summary>
/// NPC: one row of DataManager's table.
/// </summary>
public class WorldNpc
{
    public int Id;
    public int NameTX;//名字文本
}
