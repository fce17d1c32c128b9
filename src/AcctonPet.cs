/// <summary>
/// 宠物
/// </summary>
public class AcctonPet
{
    public int Id;
    public int State;//2 拥有
}
