/// <summary>
/// 采集物状态; the first is the default of a new object.
/// </summary>
public enum Toilstate
{
    ToilTrue,//可以采集
    ToilFalse,//生长中
}
