/// <summary>
/// 关系请求: one row of DataManager's table.
/// </summary>
public class FriendAsk
{
}
