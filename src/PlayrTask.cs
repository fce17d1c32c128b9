/// <summary>
/// 任务进度
/// </summary>
public class PlayrTask
{
    public int Id;
    public int State;//1进行 2完成
    public int Number;
}
