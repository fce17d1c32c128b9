/// <summary>
/// 坐骑
/// </summary>
public class AcctonCar
{
    public int Id;
    public int State;//2 拥有
}
