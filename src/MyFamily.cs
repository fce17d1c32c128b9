/// <summary>
/// 家族成员
/// </summary>
public class MyFamily
{
    public int Id;
    public int state;
}
