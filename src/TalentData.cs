/// <summary>
/// 天赋等级
/// </summary>
public class TalentData
{
    public int ID;
    public int Lv;
}
