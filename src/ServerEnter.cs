/// <summary>
/// 服务器: one row of DataManager's table.
/// </summary>
public class ServerEnter
{
    public int ServerId;
    public string ServerName;
}
