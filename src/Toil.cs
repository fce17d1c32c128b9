/// <summary>
/// 劳作: one row of DataManager's table.
/// </summary>
public class Toil
{
    public int Id;
    public int Num;//次数 负数无限
    public int PropId;//消耗物品
    public int PropQTY;
    public int ToolId;
    public int CostEp;
    public int Study;//天赋等级
    public int DropNpc;
    public int DropId;
    public int CropId;//中间掉落
    public int Del;//0销毁 1保留
    public int BuffId;
    public int Gold;
    public int Exp;
}
