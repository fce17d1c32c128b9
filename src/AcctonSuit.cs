/// <summary>
/// 套装
/// </summary>
public class AcctonSuit
{
    public int Id;
    public int State;//2 拥有
}
