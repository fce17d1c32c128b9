/// <summary>
/// 语言: one row of DataManager's table.
/// </summary>
public class Language
{
    public int Id;
    public string Text;
}
