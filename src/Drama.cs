/// <summary>
/// 剧数据: one row of DataManager's table.
/// </summary>
public class Drama
{
}
