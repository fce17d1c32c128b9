/*
 * Holds one character's save: the map, face, attribute record, placed buildings, bag stacks, and
 * build counts by item and by category. It also keeps lists for buffs, mail, talents, friends,
 * tasks, family and each owned kind of gear. Every list starts empty rather than null, so callers
 * can Find or iterate without a null check.
 */
using System.Collections.Generic;

/// <summary>
/// 角色存档
/// </summary>
public class Data
{
    public int Id;
    public int MapId;//所在地图
    public int Face;//头像
    /// <summary>
    /// Panels read index 0 directly, so an empty list makes them throw.
    /// </summary>
    public List<Archive> AcctonArchive = new List<Archive>();//属性,只用第一个
    public List<Architecture> PlayerArchitecture = new List<Architecture>();//建筑
    public List<AcctonProp> AcctonProp = new List<AcctonProp>();//背包
    public List<StorageNumber> PlayerStorageNumber = new List<StorageNumber>();//物品建造数
    public List<TypeStorageNumber> PlayerTypeStorageNumber = new List<TypeStorageNumber>();//类型建造数
    public List<PlayerBuff> PlayerBuff = new List<PlayerBuff>();
    public List<TrackP> mytrack = new List<TrackP>();//追踪材料
    public List<MailData> maildata = new List<MailData>();//信件
    public List<TalentData> Talentdata = new List<TalentData>();//天赋
    public List<FriendData> Frienddata = new List<FriendData>();//好友
    public List<PlayrTask> PlayrTask = new List<PlayrTask>();//任务
    public List<Completed> completed = new List<Completed>();
    public List<MyFamily> myfamily = new List<MyFamily>();//家族
    public List<AcctonBook> AcctonBook = new List<AcctonBook>();//配方
    public List<AcctonWeapon> AcctonWeapon = new List<AcctonWeapon>();//武器
    public List<AcctonTool> AcctonTool = new List<AcctonTool>();//工具
    public List<AcctonSuit> AcctonSuit = new List<AcctonSuit>();//套装
    public List<AcctonBack> AcctonBack = new List<AcctonBack>();//随身物品
    public List<AcctonCar> AcctonCar = new List<AcctonCar>();//坐骑
    public List<AcctonPet> AcctonPet = new List<AcctonPet>();//宠物
}
