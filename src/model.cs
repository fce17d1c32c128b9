/// <summary>
/// 模型: one row of DataManager's table.
/// </summary>
public class model
{
}
