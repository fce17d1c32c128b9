/// <summary>
/// 增益
/// </summary>
public class PlayerBuff
{
    public int Id;
}
