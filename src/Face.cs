/// <summary>
/// 表情: one row of DataManager's table.
/// </summary>
public class Face
{
}
