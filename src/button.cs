/// <summary>
/// 按钮: one row of DataManager's table.
/// </summary>
public class button
{
    public int Id;//物件
    public int Name;//名字文本
    public int IconId;//图标
    public int Type;//4 只在全部时显示
}
