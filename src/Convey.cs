/// <summary>
/// 传送: one row of DataManager's table.
/// </summary>
public class Convey
{
    public int Id;//传送点
    public int MapId;
    public float PosX;
    public float PosY;
    public float PosZ;
}
