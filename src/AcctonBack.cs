/// <summary>
/// 随身物品
/// </summary>
public class AcctonBack
{
    public int Id;
    public int State;//2 拥有
}
