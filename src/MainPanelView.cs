/*
 * Binds the main game HUD. Init first caches the MainPanelManager on the same GameObject. FindUI
 * then looks up each widget by a fixed path, and EventBind sets button captions and routes clicks
 * to methods on MainPanelmanager.MainPanelctrl. Init then asks that controller to fill labels,
 * resources, joystick, prop icon, build controls and map name, and finally writes the player name.
 * The widget fields are public, so the controller can update them directly. FindUI must run before
 * EventBind, and both need the manager set first, because every handler and caption is reached
 * through those fields.
 */
using System.Timers;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class MainPanelView : MonoBehaviour
{
    /// <summary>
    /// Set by Init from this GameObject. Every listener in EventBind is taken from its
    /// MainPanelctrl, so it must be non-null before EventBind runs.
    /// </summary>
    public MainPanelManager MainPanelmanager;

    public Button BuildBtn;//建筑按钮
    public Button RenewBtn;//刷新按钮
    public Button SetBtn;//设置按钮
    public Button Talent;
    public Button WMap;
    public Button InventoryBtn;//编辑按钮（背包栏）

    public Text Food;//食物
    public Text Ore;//矿石
    public Text Wood;//木头
    public Text Gold;//金币
    public Text Crystal;//水晶

    public GameObject Ground;//地图丘陵
    public Button SpinBtn;//旋转按钮
    public Button Architecture;
    public Button PlayerBtn;//角色属性
    public Button Pack;//打包

    public Text DiaTi;//手账
    public Text DiaTp;//手账
    public Text DiaTe;//手账

    public Text PackFull;//打包满



    //设置里
    public GameObject ObjBtnBox;//植物物体的框
    /// <summary>
    /// Holds a prefab loaded from Resources in FindUI, not a child of this panel. It is null if no
    /// GameObject asset with that name is in a Resources folder.
    /// </summary>
    public GameObject BodyBtnItem;//植物item路径
    public GameObject Joystick;//摇杆按钮

    public Button SailT;
    public Button Tool;//当前道具，工具

    public Button Shortcut_A;//快捷按钮1
    public Button Shortcut_B;//快捷按钮2

    public Text Lv;
    public Text Fps;
    public Text Name;
    public Image Exp;



    public Image MapName;

    public Slider Hp;
    public Slider Ep;

    public Image ToolProp;
    public Image NJ;
    public Button Ride;
    public Button EquipBtn;
    public Button SkillBtn;

    public Text QDText;

    //Hp Ep设置
    public Text HpShow;
    public Text EpShow;
    public Text HpNumShow;
    public Text EpNumShow;

    public GameObject Shouz;

    public GameObject SailBtn;
    public GameObject MailBtn;


    public Button SailL;
    public Button SailR;
    public Button SailP;//远程攻击按钮

    public Button Track;

    public Image TraBg;
    public Text ZzTitle;
    public Text ZzPa;
    public Text ZzPb;
    public Text ZzPc;
    public Text ZzPd;
    public Text ZzPe;
    public Text ZzPf;

    public Button DAsleep;

    public bool isMouseDown = true;


    /// <summary>
    /// Run this once per panel instance: each AddListener in EventBind adds another listener, so a
    /// second call would make every click run its handler twice.
    /// </summary>
    public void Init()
    {
        // GetComponent gives null when no MainPanelManager sits on this GameObject, and the first
        // MainPanelctrl access in EventBind would then throw.
        MainPanelmanager = this.gameObject.GetComponent<MainPanelManager>();
        FindUI();
        EventBind();
        
        // These controller calls come after FindUI and EventBind, so every widget field they touch
        // is already assigned.
        MainPanelmanager.MainPanelctrl.label();
        ObjBtnBox.gameObject.SetActive(false);//设置里的植物物体 先隐藏
        MainPanelmanager.MainPanelctrl.Refresh();
        MainPanelmanager.MainPanelctrl.Joystick();//游戏开始 摇杆先隐藏

        MainPanelmanager.MainPanelctrl.MainPropIcon();//开始有一个武器
        MainPanelmanager.MainPanelctrl.BuildControl();
        MainPanelmanager.MainPanelctrl.MapName();

        // Reads the first save entry, so AcctonArchive needs at least one element or indexing [0]
        // throws.
        Name.text =  UiManager._Instance.playerdata.AcctonArchive[0].PlayerName;
    }
    /// <summary>
    /// Each lookup uses a slash path relative to this transform. Transform.Find returns null for a
    /// missing path, so a renamed child throws at the following GetComponent or gameObject access.
    /// </summary>
    public void FindUI()
    {
        SailBtn = transform.Find("Bg/SailBtn").gameObject;
        MailBtn = transform.Find("Bg/MailBtn").gameObject;
        BuildBtn = transform.Find("Bg/BuildBtn").GetComponent<Button>();
        RenewBtn = transform.Find("Bg/RenewBtn").GetComponent<Button>();
        SetBtn = transform.Find("Bg/SetBtn").GetComponent<Button>();
        WMap = transform.Find("Bg/WMap").GetComponent<Button>();
        InventoryBtn = transform.Find("Bg/Inventory").GetComponent<Button>();
        SpinBtn = transform.Find("Bg/SpinBtn").GetComponent<Button>();
        PlayerBtn = transform.Find("Bg/PlayerBtn").GetComponent<Button>();
        Architecture = transform.Find("Bg/Architecture").GetComponent<Button>();
        Pack = transform.Find("Bg/Pack").GetComponent<Button>();

        DiaTi = transform.Find("Bg/Diary/Ti").GetComponent<Text>();
        DiaTp = transform.Find("Bg/Diary/Tp").GetComponent<Text>();
        DiaTe = transform.Find("Bg/Diary/Te").GetComponent<Text>();



        Food = transform.Find("Bg/Food").GetComponent<Text>();
        Ore = transform.Find("Bg/Ore").GetComponent<Text>();
        Wood = transform.Find("Bg/Wood").GetComponent<Text>();
        Gold = transform.Find("Bg/Gold").GetComponent<Text>();
        Crystal = transform.Find("Bg/Crystal").GetComponent<Text>();
        // Unlike the other lookups, this one searches the whole scene. GameObject.Find sees only
        // active objects, so Ground must exist and be active when FindUI runs.
        Ground = GameObject.Find("Ground").gameObject;

        ObjBtnBox = transform.Find("Bg/ObjBtnBox").gameObject;
        BodyBtnItem = Resources.Load("BodyBtnItem") as GameObject;


        Joystick = transform.Find("Bg/Joystick").gameObject;

        SailT = transform.Find("Bg/SailBtn/SaT").GetComponent<Button>();

        SailP = transform.Find("Bg/SailBtn/SaP").GetComponent<Button>();

        SailL = transform.Find("Bg/SailBtn/SaL").GetComponent<Button>();

        SailR = transform.Find("Bg/SailBtn/SaR").GetComponent<Button>();

        Tool = transform.Find("Bg/MailBtn/Tool").GetComponent<Button>();
        Shortcut_A = transform.Find("Bg/MailBtn/Shortcut_A").GetComponent<Button>();
        Shortcut_B = transform.Find("Bg/MailBtn/Shortcut_B").GetComponent<Button>();



        Lv = transform.Find("Bg/Lv").GetComponent<Text>();
        Fps = transform.Find("Bg/Fps").GetComponent<Text>();
        Name = transform.Find("Bg/Name/Name").GetComponent<Text>();
        Hp = transform.Find("Bg/P/Hp").GetComponent<Slider>();
        Ep = transform.Find("Bg/P/Ep").GetComponent<Slider>();
        Exp = transform.Find("Bg/Exp").GetComponent<Image>();
        ToolProp = transform.Find("Bg/MailBtn/ToolProp").GetComponent<Image>();
        MapName = transform.Find("Bg/MapName").GetComponent<Image>();
        // NJ is searched under Tool, and TraBg under Track, so those buttons must be assigned
        // above these lookups.
        NJ = Tool.transform.Find("NJ").GetComponent<Image>();
        Ride = transform.Find("Bg/MailBtn/Ride").GetComponent<Button>();
        EquipBtn = transform.Find("Bg/MailBtn/EquipBtn").GetComponent<Button>();
        Talent = transform.Find("Bg/Talent").GetComponent<Button>();
        SkillBtn = transform.Find("Bg/SkillBtn").GetComponent<Button>();
        PackFull = transform.Find("Bg/Jg").GetComponent<Text>();

        QDText = transform.Find("Bg/QDText").GetComponent<Text>();
        // FindUI also sets some fixed captions from Tools.StrHin by numeric id; the button
        // captions are set in EventBind.
        QDText.text = Tools.StrHin(15000);

        HpShow = transform.Find("Bg/P/Hp/Text").GetComponent<Text>();
        HpShow.text = Tools.StrHin(694);
        EpShow = transform.Find("Bg/P/Ep/Text").GetComponent<Text>();
        EpShow.text = Tools.StrHin(695);

        HpNumShow = transform.Find("Bg/P/Hp/Text/Text").GetComponent<Text>();
        EpNumShow = transform.Find("Bg/P/Ep/Text/Text").GetComponent<Text>();


        Shouz = transform.Find("Bg/Shouz").gameObject;

        Track = transform.Find("Bg/Track").GetComponent<Button>();
        TraBg = Track.transform.Find("Mt").GetComponent<Image>();
        TraBg.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(97);


        // The six texts TextA to TextF are children of the Tr title text rather than of Track
        // itself.
        ZzTitle = Track.transform.Find("Tr").GetComponent<Text>();
        ZzPa = ZzTitle.transform.Find("TextA").GetComponent<Text>();
        ZzPb = ZzTitle.transform.Find("TextB").GetComponent<Text>();
        ZzPc = ZzTitle.transform.Find("TextC").GetComponent<Text>();
        ZzPd = ZzTitle.transform.Find("TextD").GetComponent<Text>();
        ZzPe = ZzTitle.transform.Find("TextE").GetComponent<Text>();
        ZzPf = ZzTitle.transform.Find("TextF").GetComponent<Text>();


        DAsleep = transform.Find("Bg/DAsleep").GetComponent<Button>();
    }
    /// <summary>
    /// Repoints ToolProp from the image under MailBtn to the TP image under the SaT button. Later
    /// writes through ToolProp then change that image instead.
    /// </summary>
    public void ChaneUI()
    {
        ToolProp = transform.Find("Bg/SailBtn/SaT/TP").GetComponent<Image>();
    }

    /// <summary>
    /// Sets button captions and attaches controller methods as click listeners. It relies on FindUI
    /// having filled every button field.
    /// </summary>
    public void EventBind()
    {
        Pack.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(67);
        Architecture.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(68);
        EquipBtn.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(69);
        Talent.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(70);
        BuildBtn.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(71);

        BuildBtn.onClick.AddListener(MainPanelmanager.MainPanelctrl.BuildPanel);//建造按钮

        // Camera.main is the first enabled camera tagged MainCamera. It must carry a ScaleAndMove
        // component, or GetComponent gives null and reading BackRS throws.
        RenewBtn.onClick.AddListener(Camera.main.GetComponent<ScaleAndMove>().BackRS);

        SetBtn.onClick.AddListener(MainPanelmanager.MainPanelctrl.Set);

        WMap.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(85);
        WMap.onClick.AddListener(MainPanelmanager.MainPanelctrl.WMap);

        InventoryBtn.onClick.AddListener(MainPanelmanager.MainPanelctrl.InventoryBtn);

        InventoryBtn.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(82);

        SpinBtn.onClick.AddListener(MainPanelmanager.MainPanelctrl.Spin);

        PlayerBtn.onClick.AddListener(MainPanelmanager.MainPanelctrl.PlayerAccout);

        Architecture.onClick.AddListener(MainPanelmanager.MainPanelctrl.Architecture);

        Shortcut_A.onClick.AddListener(MainPanelmanager.MainPanelctrl.UseA);
        Shortcut_B.onClick.AddListener(MainPanelmanager.MainPanelctrl.UseB);

        Pack.onClick.AddListener(MainPanelmanager.MainPanelctrl.Pack);

        Ride.onClick.AddListener(MainPanelmanager.MainPanelctrl.Ride);
        Tool.onClick.AddListener(MainPanelmanager.MainPanelctrl.PlayerGo);
        // Tool answers both a plain click (PlayerGo) and a press through ButtonExtension.onPress
        // (LongPress), so the Tool object needs a ButtonExtension component.
        Tool.GetComponent<ButtonExtension>().onPress.AddListener(MainPanelmanager.MainPanelctrl.LongPress);


        SailT.onClick.AddListener(MainPanelmanager.MainPanelctrl.PlayerSail);

        SailP.onClick.AddListener(MainPanelmanager.MainPanelctrl.SailAttP); // 第一个方框触发远程攻击

        SailL.onClick.AddListener(MainPanelmanager.MainPanelctrl.SailAttL);//第一个方框触发切换目标怪物的左边怪物

        SailR.onClick.AddListener(MainPanelmanager.MainPanelctrl.SailAttR);//第一个方框触发切换目标怪物的右边怪物

        EquipBtn.onClick.AddListener(MainPanelmanager.MainPanelctrl.EquipBtn);

        Talent.onClick.AddListener(MainPanelmanager.MainPanelctrl.Talent);

        SkillBtn.onClick.AddListener(MainPanelmanager.MainPanelctrl.Skill);

        Track.onClick.AddListener(MainPanelmanager.MainPanelctrl.TraOp);
        DAsleep.onClick.AddListener(MainPanelmanager.MainPanelctrl.DAsleep);
        // The Diary button is looked up here instead of being kept in a field; its Ti, Tp and Te
        // texts are held in DiaTi, DiaTp and DiaTe.
        transform.Find("Bg/Diary").GetComponent<Button>().onClick.AddListener(MainPanelmanager.MainPanelctrl.Diary);
    }

}
