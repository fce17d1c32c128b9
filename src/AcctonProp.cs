/// <summary>
/// 背包或箱子里的一格物品
/// </summary>
public class AcctonProp
{
    public int Id;
    public int Num;//格子,从1起
    public int Quantity;
}
