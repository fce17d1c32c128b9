/// <summary>
/// 点击框: one row of DataManager's table.
/// </summary>
public class BoxCli
{
}
