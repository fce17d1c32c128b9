/// <summary>
/// 小贩: one row of DataManager's table, one deal of a trader.
/// </summary>
public class Pedlar
{
    public int Id;
    public int NpcId;//小贩
    public int Type;//1 金币买 2 水晶买 3 卖得金币 4 卖得水晶
    public int PropId;
    public int Number;
    public int Gold;//价格
}
