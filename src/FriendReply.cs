/// <summary>
/// 关系回复: one row of DataManager's table.
/// </summary>
public class FriendReply
{
}
