/// <summary>
/// 好友等级
/// </summary>
public class FriendData
{
    public int Id;
    public int Lv;
}
