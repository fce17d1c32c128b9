/// <summary>
/// 追踪材料
/// </summary>
public class TrackP
{
    public int Id;//物品
    public int Num;
}
