/// <summary>
/// 武器
/// </summary>
public class AcctonWeapon
{
    /// <summary>
    /// Matches Archive.Weapon when this weapon is worn, as IntensifyPanelCtrl looks it up.
    /// </summary>
    public int Id;
    public int Dp;//耐久
    public int MaxDp;
    public int State;//2 拥有
    public int Lv;//强化等级
}
