/// <summary>
/// 地图数据: one row of DataManager's table.
/// </summary>
public class Map
{
    public int Id;
    public int NameTX;//名字文本
    public string MapRes;//场景
    public int MapX;//宽
    public int MapZ;//长
    public int Ride;//0 不能骑乘
}
