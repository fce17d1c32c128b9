/// <summary>
/// 音乐: one row of DataManager's table.
/// </summary>
public class Music
{
}
