/// <summary>
/// 关系区分: one row of DataManager's table.
/// </summary>
public class FriendShip
{
    public int Id;
    public int FriendId;
    public int Lv;
}
