/// <summary>
/// 武器
/// </summary>
public class AcctonWeapon
{
    public int Id;
    public int State;//2 拥有
}
