/// <summary>
/// 指导: one row of DataManager's table.
/// </summary>
public class Guide
{
    public int Id;
    public int Type;//完成条件
    public int ObjId;
    public int PropID;
    public int Par;//目标数
    public int TaTX;
    public int TiTX;
    public int TipsTX;
}
