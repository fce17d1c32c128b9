/*
 * Holds tables as public lists, filled from the Tables JSON by Init, and exposes them through a
 * static instance that Awake sets, which also keeps the object across scene loads and chooses a
 * target frame rate. It also mails letters into the mail list held by UiManager: LetterGo starts
 * Deliver, which waits a random 20 to 29 seconds and calls SendEmail. SendEmail and SendEmailB
 * both take the first letter row whose level range holds the first archive's level and add one
 * MailData with a random id; SendEmail also assigns a free order slot and adds nothing once eight
 * are held, while SendEmailB avoids held ids.
 */
using MPUIKIT;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class DataManager : MonoBehaviour
{

    /// <summary>
    /// Read only in Awake: 45 and 60 are used as given, and any other value, including the default
    /// 0, sets a target of 30; changing it afterwards has no effect.
    /// </summary>
    public int Fps;//目标帧率

    /// <summary>
    /// Set to the latest instance whose Awake has run; the mail methods read the letter table
    /// through it rather than through this.
    /// </summary>
    public static DataManager _Instance;
    public AcctonModel Curret;





    /// <summary>
    /// Init overwrites these lists from the Tables JSON, matching each field name to a JSON key; a
    /// list whose key is absent keeps its current contents.
    /// </summary>
    public List<AcctonModel> acc = new List<AcctonModel>();// Account账户数据
    public List<GoodsModle> goods = new List<GoodsModle>();//  Goods 物品数据
    public List<TypeModle> type = new List<TypeModle>();//   Type 物品类型数据
    public List<ServerEnter> server = new List<ServerEnter>();//   Type 进入数据
    public List<achievement> ach = new List<achievement>();//完成成果
    public List<Location> loca = new List<Location>();// 定位
    public List<Config> Object = new List<Config>();// 对象
    public List<button> btn = new List<button>();// 按钮
    public List<BoxCli> boxcli = new List<BoxCli>();// 点击框
    public List<Icon> icon = new List<Icon>();// 图标
    public List<Item> item = new List<Item>();// 物品
    public List<itemkind> itemkind = new List<itemkind>();// 物品类别
    public List<itemtype> itemtype = new List<itemtype>();// 物品类型
    public List<model> Model = new List<model>();// 模型
    public List<Attribute> attribute = new List<Attribute>();// 属性
    public List<Action> action = new List<Action>();// 行为
    public List<Cause> cause = new List<Cause>();// 原因
    public List<Drop> drop = new List<Drop>();// 掉落
    public List<DropNpc> dropnpc = new List<DropNpc>();// 掉落表
    public List<Product> product = new List<Product>();// 生产
    public List<Structure> structure = new List<Structure>();// 建筑
    public List<Ability> ability = new List<Ability>();// 能力
    public List<Relation> relation = new List<Relation>();// 关系
    public List<Map> map = new List<Map>();//  Map 地图数据
    public List<MapProp> mapprop = new List<MapProp>();// 地图物品
    public List<MapPron> mappron = new List<MapPron>();// 地图对话
    public List<MapRandom> maprandom = new List<MapRandom>();// 随机出生
    public List<Data> Accdata = new List<Data>();//  Account账户数据
    public List<Scenery> scenery = new List<Scenery>(); //场景
    public List<Music> music = new List<Music>(); //音乐
    public List<Suit> suit = new List<Suit>(); //套装
    public List<Car> car = new List<Car>(); //坐骑
    public List<Pet> pet = new List<Pet>(); //宠物
    public List<Back> back = new List<Back>(); //随身物品
    public List<Weapon> weapon = new List<Weapon>(); //武器
    public List<Tool> tool = new List<Tool>(); //工具
    public List<Book> book = new List<Book>(); //本子
    public List<Tree> tree = new List<Tree>(); //树
    public List<Prop> prop = new List<Prop>(); //可拾物品
    public List<Level> level = new List<Level>(); //等级经验
    public List<Face> face = new List<Face>(); //表情
    public List<Convey> convey = new List<Convey>(); //传送
    public List<Toil> toil = new List<Toil>(); //劳作
    public List<MakeGroup> makegroup = new List<MakeGroup>(); //动作组
    public List<WorldNpc> worldnpc = new List<WorldNpc>(); //NPC
    public List<Pedlar> pedlar = new List<Pedlar>(); //小贩
    public List<Plot> plot = new List<Plot>(); //剧情
    public List<Task> task = new List<Task>(); //任务
    public List<Language> language = new List<Language>(); //语言
    public List<Farm> farm = new List<Farm>(); //农田
    public List<Fish> fish = new List<Fish>(); //鱼塘
    public List<Drama> drama = new List<Drama>(); //剧数据
    public List<ReBuild> rebuild = new List<ReBuild>(); //重建数据
    public List<WMap> wmap = new List<WMap>();//世界地图
    public List<Matrix> matrix = new List<Matrix>();//矩阵图数据
    public List<MapReB> mapreb = new List<MapReB>();//地图重建数据
    public List<Study> study = new List<Study>(); //学习
    public List<Talent> talent = new List<Talent>(); //天赋
    public List<Improve> improve = new List<Improve>(); //精进
    public List<AbiType> abitype = new List<AbiType>(); //能力类型
    public List<Friend> friend = new List<Friend>(); //关系数据
    public List<FriendAsk> friendask = new List<FriendAsk>(); //关系请求
    public List<FriendShip> friendship = new List<FriendShip>(); //关系区分
    public List<FriendReply> friendreply = new List<FriendReply>(); //关系回复
    public List<PrayGods> praygods = new List<PrayGods>(); //祈神
    public List<Guide> guide = new List<Guide>(); //指导
    public List<Inn> inn = new List<Inn>(); //客栈
    public List<InnGuest> innguest = new List<InnGuest>(); //客人
    public List<InnOrder> innorder = new List<InnOrder>(); //订单
    public List<InnMenu> innmenu = new List<InnMenu>(); //菜单
    public List<InnSug> innsug = new List<InnSug>(); //建议
    public List<InnWay> innway = new List<InnWay>(); //连线
    public List<Letter> letter = new List<Letter>(); //信件
    public List<Feed> feed = new List<Feed>(); //动态
    public List<NiuDan> niudan = new List<NiuDan>(); //扭蛋
    public List<Family> family = new List<Family>(); //家族
    public List<Famwork> famwork = new List<Famwork>(); //家派作品


    public GameObject sun;




    void Awake()
    {

        _Instance = this;
        // Keeps this object, with its tables and any running Deliver coroutine, alive when a new
        // scene loads.
        DontDestroyOnLoad(gameObject);
      
        if (Fps == 45)
        {
            Application.targetFrameRate = 45;
        }
        else if (Fps == 60)
        {
            Application.targetFrameRate = 60;
        }
        else
        {
            Application.targetFrameRate = 30;
        }
        
    }

    /// <summary>
    /// Passes the level of the first archive entry in UiManager's player data to the TDGADemoScript
    /// on this GameObject; that component must be present and the archive list non-empty.
    /// </summary>
    public void LvUp()
    {
        gameObject.GetComponent<TDGADemoScript>().LvUp(UiManager._Instance.playerdata.AcctonArchive[0].LV);
    }
    /// <summary>
    /// Forwards the name unchanged to the TDGADemoScript on the same GameObject.
    /// </summary>
    public void SetName(string name)
    {
        gameObject.GetComponent<TDGADemoScript>().SetName(name);
    }

    /// <summary>
    /// Fills the tables from the Tables text in Resources, whose properties are these lists.
    /// </summary>
    public void Init()
    {
        // ObjectCreationHandling.Replace makes each table named in the JSON a new list instead of
        // appending to the existing one, so calling Init again does not duplicate rows; a missing
        // Tables asset leaves null and the .text access throws.
        JsonConvert.PopulateObject((Resources.Load("Tables") as TextAsset).text, this, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
    }


    /// <summary>
    /// Each call starts its own Deliver coroutine, so two calls made close together can each end up
    /// sending a letter.
    /// </summary>
    public void LetterGo()//插件拿出的方法
    {
        Debug.Log("写信");
        StartCoroutine(Deliver());
    }

    public IEnumerator Deliver()
    {

        // More than 7 means 8 or more letters; StopAllCoroutines then ends every coroutine on this
        // component, other pending Deliver runs included, and yield break ends this one.
        if (UiManager._Instance.playerdata.maildata.Count>7)//超过7封信计时器暂停并不让信发出
        {
            StopAllCoroutines();
            yield break;
        }
        else
        {
            Debug.Log("送信");
            // Seeds from the clock's ticks, cast to int so only the low 32 bits count, giving a
            // different delay on each run.
            UnityEngine.Random.InitState((int)System.DateTime.Now.Ticks);
            // The int overload of Random.Range excludes its upper bound, so the wait is 20 to 29
            // whole seconds.
            int b = UnityEngine.Random.Range(20, 30);
            Debug.Log(b);
            yield return new WaitForSeconds(b);
            SendEmail();
        }
    }
    /// <summary>
    /// Adds at most one letter: the first row whose MinLv to MaxLv range, both ends inclusive,
    /// holds the player's level supplies the id range, and with no matching row nothing is added.
    /// Ids are not checked against held letters, so the same id can be held twice.
    /// </summary>
    public void SendEmail()
    {
        // Checked again because the count can change during Deliver's wait and this method can be
        // called directly; it also guarantees at most 7 letters are held when a slot is searched
        // below.
        if (UiManager._Instance.playerdata.maildata.Count > 7)
        {
            return;
        }
        else 
        {
            for (int index = 0; index < _Instance.letter.Count; index++)//对信表查询
            {
                if (UiManager._Instance.playerdata.AcctonArchive[0].LV >= _Instance.letter[index].MinLv && UiManager._Instance.playerdata.AcctonArchive[0].LV <= _Instance.letter[index].MaxLv)
                {
                    UnityEngine.Random.InitState((int)System.DateTime.Now.Ticks);
                    // Picks from MinLe up to MaxLe - 1; for example MinLe 5 and MaxLe 9 give an id
                    // of 5, 6, 7 or 8.
                    int a = UnityEngine.Random.Range(_Instance.letter[index].MinLe, _Instance.letter[index].MaxLe);//获取随机id
                    MailData b = new MailData();//实体化
                    b.Id = a;//把随机id值
                    b.state = 0;
                    // With 1 to 7 letters held, finds the lowest order number from 1 to 8 that no
                    // held letter uses; at most 7 are taken, so one is always free. Example: held
                    // slots 1, 2 and 4 give slot 3.
                    if (UiManager._Instance.playerdata.maildata.Count > 0&& UiManager._Instance.playerdata.maildata.Count < 9)
                    {
                        bool c = false;//控制变量
                        for (int t = 1; t < 9; t++)
                        {
                            for (int j = 0; j < UiManager._Instance.playerdata.maildata.Count; j++)
                            {
                                if (t == UiManager._Instance.playerdata.maildata[j].orderNum)
                                {
                                    c = true;
                                    break;
                                }
                            }
                            if (c == false)
                            {
                                b.orderNum = t;
                                break;
                            }
                            else
                            {
                                // Clears the flag so the next candidate starts as unused; without
                                // it every number after the first taken one would look taken and
                                // no slot would be set.
                                c = false;
                            }

                        }
                    }
                    else
                    {
                        // Reached only with an empty list, which takes slot 1 directly.
                        b.orderNum = 1;
                    }
                    UiManager._Instance.playerdata.maildata.Add(b);//添加到信件列表
                    // Returns after the first matching row, so later rows are never tried.
                    return;
                }
                else
                {
                    continue;
                }
            }
        }
    }

    /// <summary>
    /// Adds one letter by level, stepping the random id away from ids already held, or none when
    /// every id of the range is held; no order slot is set.
    /// </summary>
    public void SendEmailB()//送信
    {
        Debug.Log("送到");
        
        if (UiManager._Instance.playerdata.maildata.Count < 1)//当无信时直接添加
        {
            for (int index = 0; index < _Instance.letter.Count; index++)//对信表查询
            {
                if (UiManager._Instance.playerdata.AcctonArchive[0].LV >= _Instance.letter[index].MinLv && UiManager._Instance.playerdata.AcctonArchive[0].LV <= _Instance.letter[index].MaxLv)
                {
                    Debug.Log("第一封信");
                    System.DateTime time = System.DateTime.Now;
                    UnityEngine.Random.InitState((int)time.Ticks);
                    // Uses the same id range rule as SendEmail; this first letter needs no clash
                    // check because none is held.
                    int a = UnityEngine.Random.Range(_Instance.letter[index].MinLe, _Instance.letter[index].MaxLe);//获取随机id
                    MailData b = new MailData();//实体化
                    b.Id = a;//把随机id值传到列表中
                    b.state = 0;
                    UiManager._Instance.playerdata.maildata.Add(b);//添加到信件列表
                    return;
                }
                else
                {
                    continue;
                }

            }
        }
        else//当有信时先判断是否重复
        {
            Debug.Log("第N封信");
            
            int p = 0;//控制变量
            bool f = false;//信件是否重复标志
            int l = 0;//出界数据
            int n = 0;//已重复次数
            for (int index = 0; index < _Instance.letter.Count; index++)//对信表查询
            {
                if (UiManager._Instance.playerdata.AcctonArchive[0].LV >= _Instance.letter[index].MinLv && UiManager._Instance.playerdata.AcctonArchive[0].LV <= _Instance.letter[index].MaxLv)
                {
                    System.DateTime time = System.DateTime.Now;
                   UnityEngine.Random.InitState((int)time.Ticks);
                    int a = UnityEngine.Random.Range(_Instance.letter[index].MinLe, _Instance.letter[index].MaxLe);//获取随机id
                    // This loop ends once an unused id is found, or with no letter once the
                    // clashes have walked the range up and down, every id of it being held.
                    while (p == 0)
                    {
                        for (int t = 0; t < UiManager._Instance.playerdata.maildata.Count; t++)//判断是否有重复的信
                        {
                            if (UiManager._Instance.playerdata.maildata[t].Id == a)
                            {
                                f = true;
                                break;
                            }
                        }
                        if (f)//跳出后判断重复方式
                        {
                            f = false;
                            p = 0;
                            // The limit is 2 × (MaxLe - MinLe) clashes, enough to walk the range
                            // both ways; with MinLe 3 and MaxLe 6 it gives up after the seventh
                            // clash.
                            if (++n > 2 * (_Instance.letter[index].MaxLe - _Instance.letter[index].MinLe))
                            {
                                return;
                            }
                            // Stepping turns at the range ends: at MinLe it goes up and sets l to
                            // 0, at MaxLe it goes down and sets l to 1, elsewhere it keeps moving
                            // in direction l, which starts upward. Stepping can reach MaxLe, an id
                            // Random.Range never draws. Example: range 3 to 6, held ids 4 and 5,
                            // draw 4: the candidate goes 4, 5, 6 and 6 is added.
                            if (a == _Instance.letter[index].MinLe)//出界先变大一次
                            {
                                l = 0;
                                a += 1;
                            }
                            else if (a == _Instance.letter[index].MaxLe)//出界先变小一次
                            {
                                l = 1;
                                a -= 1;
                            }
                            else
                            {
                                if (l == 0)
                                {
                                    a += 1;
                                }
                                else
                                {
                                    a -= 1;
                                }
                            }
                        }
                        else
                        {
                            p = 1;
                            break;
                        }
                    }
                    MailData b = new MailData();
                    b.Id = a;//把随机id值传到列表中
                    b.state = 0;
                    UiManager._Instance.playerdata.maildata.Add(b);//添加到信件列表
                    return;
                }
                else
                {
                    continue;
                }
            }
        }
    }


}
