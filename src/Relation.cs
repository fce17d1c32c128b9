/// <summary>
/// 关系: one row of DataManager's table.
/// </summary>
public class Relation
{
}
