/// <summary>
/// 可拾物品: one row of DataManager's table.
/// </summary>
public class Prop
{
    public int Id;
    public int IconId;
    public int NameTX;
    public int TipsTX;//类型文本
    public int ShowTX;//说明文本
    public int MaxQTY;//一格上限
    public int Hp;//使用恢复生命
    public int Ep;//使用恢复体力
}
