/*
 * Holds one character's saved state: level and experience, health and stamina, resources with gold
 * and crystal, bag size, equipped item ids, guide progress, settings and world position.
 */
using System;

/// <summary>
/// 角色属性
/// </summary>
public class Archive
{
    public string PlayerName;
    public int LV;
    public int MaxLV;
    public int Exp;
    public int MaxExp;
    public int Hp;
    public int MaxHp;
    public int PlayerPower;//体力
    public int MaxPlayerPower;
    public int Food;
    public int Ore;
    public int Wood;
    public int Gold;
    public int Crystal;
    public int GridNumber;//背包格数
    public int MaxPile;//堆叠加成
    /// <summary>
    /// A weapon id, which the account panel looks up in DataManager's weapon table for its name.
    /// </summary>
    public int Weapon;
    public int WeaponType;
    public int Tool;
    public int Clothing;
    public int Back;
    public int Car;//0 没有坐骑
    public bool isMount;
    public int Pet;
    public int ShortcutA;
    public int ShortcutB;
    /// <summary>
    /// The diary lists only the guide steps whose Id is below this.
    /// </summary>
    public int GuideId;
    public int GuidePar;
    public int Tra;//追踪名字文本
    public int Cn;
    public int Mw;
    public int DjMaxNum;//扭蛋保底
    public int DorN;//1 白天
    public int Eff;//特效
    public float Light;
    public float Music;
    public float Sound;
    public float PlaceX;
    public float PlaceY;
    public float PlaceZ;
    public DateTime ByTime;
}
