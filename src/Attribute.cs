/// <summary>
/// 属性: one row of DataManager's table.
/// </summary>
public class Attribute
{
}
