/// <summary>
/// 树: one row of DataManager's table.
/// </summary>
public class Tree
{
}
