/// <summary>
/// 宠物: one row of DataManager's table.
/// </summary>
public class Pet
{
    public int Id;
}
