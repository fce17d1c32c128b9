/// <summary>
/// 完成成果: one row of DataManager's table.
/// </summary>
public class achievement
{
}
