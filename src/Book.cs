/// <summary>
/// 本子: one row of DataManager's table.
/// </summary>
public class Book
{
    /// <summary>
    /// Matched against Item.ObjectId when the build list looks up a building's name.
    /// </summary>
    public int Id;
    public int Type;//1建筑 2物品
    public int IconId;
    public int BuildIcon;
    /// <summary>
    /// A text id, which the build list shows through Tools.StrHin.
    /// </summary>
    public int NameTX;
    public int BuiMJ;//面积文本
    public int BuiNum;
    public int Cn;
    public int TalentA;
    public int TalentB;
    public int FriendC;
    public int FriendD;
    /// <summary>
    /// Up to six ingredient pairs, A to F, each an item id with its quantity.
    /// </summary>
    public int PropAId;
    public int PropAQTY;
    public int PropBId;
    public int PropBQTY;
    public int PropCId;
    public int PropCQTY;
    public int PropDId;
    public int PropDQTY;
    public int PropEId;
    public int PropEQTY;
    public int PropFId;
    public int PropFQTY;
    public int PropTime;
    public int PropEp;
}
