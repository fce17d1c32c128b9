/*
 * Start fills the tables and loads the account before FindCanvas, because FindCanvas applies the
 * Music value that LoadAccount reads. SceneLoaded handles each scene loaded later: it finds the
 * Canvas again and rebuilds the player, lights and HUD from playerdata's first archive, the same
 * archive Tools reads and writes. Each panel opener follows one path. Show reuses a manager that
 * is still alive; otherwise Panel instantiates the prefab under the current Canvas, and the new
 * manager is stored and initialised. A destroyed panel compares equal to null under Unity's
 * equality, so it is created again.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// 界面总管. Kept across scenes: it fills the tables, loads the account, shows the login screen,
/// sets up each map scene as it loads, and opens every panel under the scene's Canvas. Each
/// InitXxxPanel sets its manager field before returning, since callers use it on the next line;
/// a panel already open is shown again rather than stacked.
/// </summary>
public class UiManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; Tools and the panels reach the shared game state through it, so it is usable
    /// only after this object's Awake.
    /// </summary>
    public static UiManager _Instance;

    /// <summary>
    /// Replaced by FindCanvas on every scene load; Panel parents every panel here and Hint puts its
    /// toasts here.
    /// </summary>
    public GameObject Canvas;//界面根
    public GameObject player;//玩家
    public GameObject Directionallight;//平行光
    /// <summary>
    /// The character picked in LoadAccount. Its AcctonArchive[0] holds position, settings and stats
    /// for SceneLoaded and for Tools.
    /// </summary>
    public Data playerdata;//当前角色

    public GameObject OptForObject;//正在编辑的建筑
    /// <summary>
    /// BuilBtnBack destroys this object's parent and sets this field and OptForObject to null.
    /// </summary>
    public GameObject AtPresentObj;//正在放置的建筑
    public GameObject ReadPanel;//打开的阅读面板
    /// <summary>
    /// Set only when InitAccoutDesPanel creates a new panel, to that panel's GameObject.
    /// </summary>
    public GameObject AccoutDesPanel;//打开的账户面板
    /// <summary>
    /// Holds Plain's result, so a hidden map panel is shown again instead of being opened a second
    /// time; TaskPanel works the same way.
    /// </summary>
    public GameObject WMapPanel;//世界地图
    public GameObject TaskPanel;//任务板

    public bool isBuild;//建造模式
    public bool BoxOpen;
    public bool PackOpen;
    public bool isSleepNow;
    public bool isWhetherAttack;
    public int isplayerMount;//骑乘 1
    public int dreamType;//广告奖励类型
    public int keji;//广告解锁的科技
    public string OdID;//订单号
    public float Rebate = 1f;//价格折扣
    /// <summary>
    /// Light, Music and Sound are copied from the archive in LoadAccount; Music becomes the Canvas
    /// audio volume, and Light sets the scene light in SceneLoaded.
    /// </summary>
    public float Light;
    public float Music;
    public float Sound;

    public SelectServerPanelManager SelectServerPanelManager;
    public SelectPanelManager SelectPanelManager;
    public MainPanelManager MainPanelManager;
    public SetPanelManager SetPanelManager;
    public AccoutDesPanelManager AccoutDesPanelManager;
    public SciencePanelManager SciencePanelManager;
    public PackPanelManager PackPanelManager;
    public BoxPanelManager BoxPanelManager;
    public BuildPanelManager BuildPanelManager;
    public RecPanelManager RecPanelManager;
    public EntPanelManager EntPanelManager;
    public MetroPanelManager MetroPanelManager;
    public MailBoxPanelManager MailBoxPanelManager;
    public MailPanelManager MailPanelManager;
    public NpcRequirePanelManager NpcRequirePanelManager;
    public RaisePanelManager RaisePanelManager;
    public MakePanelManager MakePanelManager;
    public PrayPanelManager PrayPanelManager;
    public IntensifyPanelManager IntensifyPanelManager;
    public StudyPanelManager StudyPanelManager;
    public MatrixPanelManager MatrixPanelManager;
    public ReBuildPanelManager ReBuildPanelManager;
    public SleepPanelManager SleepPanelManager;
    public FarmPanelManager FarmPanelManager;
    public PedlarPanelManager PedlarPanelManager;
    public DiaryPanelManager DiaryPanelManager;
    public EquipPanelManager EquipPanelManager;
    public TalentPanelManager TalentPanelManager;
    public FavorabilityPanelManager FavorabilityPanelManager;
    public InventoryPanelManager InventoryPanelManager;
    public NiuPanelManager NiuPanelManager;
    public ReadPanelManager ReadPanelManager;
    public RepairPanelManager RepairPanelManager;

    void Awake()
    {
        _Instance = this;
        // Keeps this object and its components, including the NetworkSocketManager added in Start,
        // through scene loads.
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Runs after every Awake of the first scene, so DataManager._Instance is set.
    /// </summary>
    void Start()
    {
        DataManager._Instance.Init();
        LoadAccount();
        // Subscribed only after the opening scene has loaded, so SceneLoaded does not run for that
        // scene, only for scenes loaded later.
        SceneManager.sceneLoaded += SceneLoaded;
        FindCanvas();
        InitSelectServerPanel();
        // 连接服务器: without it the game goes on.
        NetworkSocketManager network = gameObject.AddComponent<NetworkSocketManager>();
        // Only a SocketException is caught. Any other exception from Init ends Start, which also
        // skips removing the component.
        try
        {
            network.Init();
        }
        catch (SocketException e)
        {
            Debug.Log("连接服务器失败: " + e.Message);
            // Removes the socket component when the connection fails, so no half-initialised
            // manager stays on this object.
            Destroy(network);
        }
    }

    /// <summary>
    /// 读取账户: the saved Accout.txt, else the starting account shipped with the game. The first
    /// account is played, with its character whose Id is AcctonDataId.
    /// </summary>
    private void LoadAccount()
    {
        string file = Path.Combine(Tools.AccountStr, "Accout.txt");
        // A saved file takes precedence; the Accout text asset in Resources is used only when no
        // save exists.
        string json = File.Exists(file) ? File.ReadAllText(file) : (Resources.Load("Accout") as TextAsset).text;
        DataManager._Instance.acc = JsonConvert.DeserializeObject<List<AcctonModel>>(json);
        // The account list must hold at least one account, and that account a character whose Id
        // equals AcctonDataId, because the lines below read playerdata straight away.
        DataManager._Instance.Curret = DataManager._Instance.acc[0];
        playerdata = DataManager._Instance.Curret.AcctonData.Find(d => d.Id == DataManager._Instance.Curret.AcctonDataId);
        Light = playerdata.AcctonArchive[0].Light;
        Music = playerdata.AcctonArchive[0].Music;
        Sound = playerdata.AcctonArchive[0].Sound;
    }

    private void FindCanvas()
    {
        // GameObject.Find returns only active objects, so each scene needs an active object named
        // Canvas.
        Canvas = GameObject.Find("Canvas");
        Canvas.GetComponent<AudioSource>().volume = Music;
        Canvas.GetComponent<Example>();
    }

    /// <summary>
    /// 场景加载完成: finds the Canvas, player, lights and sun of the new map scene, places the
    /// player where the archive says, and builds the HUD.
    /// </summary>
    private void SceneLoaded(Scene scene, LoadSceneMode mode)
    {
        // MapInto writes PlaceX, PlaceY and PlaceZ before the load starts, so the player appears
        // at the convey point.
        Archive a = playerdata.AcctonArchive[0];
        FindCanvas();
        player = GameObject.Find("Player");
        player.tag = "Player";
        player.transform.position = new Vector3(a.PlaceX, a.PlaceY, a.PlaceZ);
        player.GetComponent<SphereCollider>();
        player.transform.Find("Body").GetComponent<SphereCollider>();
        // The Find child, one step ahead, meets what the player faces.
        Transform find = player.transform.Find("Find");
        find.localPosition = new Vector3(0, 0, 1);
        // As a trigger it reports overlaps without blocking the player's movement.
        find.GetComponent<SphereCollider>().isTrigger = true;
        player.GetComponent<PlayerMoveAi>().Laser = player.GetComponent<LineRenderer>();
        player.GetComponent<PlayerMoveAi>().Laser.enabled = false;
        Directionallight = GameObject.Find("Directional Light");
        // 亮度 as the Set panel chose it: dark, full, or breathing between.
        Directionallight.GetComponent<Light>().intensity = Light <= 0.3f ? 0 : 1.6f;
        // Light 0.2 gives intensity 0 with no breathing; 0.5 gives 1.6 with iskai true; 0.9 gives
        // 1.6 with iskai false.
        Directionallight.GetComponent<LightMove>().iskai = Light > 0.3f && Light < 0.7f;
        Directionallight.GetComponent<LightMove>().Init();
        DataManager._Instance.sun = GameObject.Find("Sun");
        // DorN 1 runs the day: the sun moves and the player's lamp follows it.
        DataManager._Instance.sun.GetComponent<sunMove>().enabled = a.DorN == 1;
        // The lamp starts at intensity 0 on each load. With DorN other than 1, the sun's script is
        // disabled and the lamp object is inactive.
        player.transform.Find("Li").GetComponent<Light>().intensity = 0;
        player.transform.Find("Li").GetComponent<LiMove>().isOperation = a.DorN == 1;
        player.transform.Find("Li").gameObject.SetActive(a.DorN == 1);
        Camera.main.GetComponent<MainCameraNove>().Init();
        Camera.main.GetComponent<ScaleAndMove>();
        // When the old HUD was destroyed, Show returns false and a new HUD is built under the
        // Canvas just found.
        InitMainPanel();
        Tools.PetJudge();
        // 家园: the player's buildings stand again where they were placed.
        if (playerdata.MapId == 100)
        {
            foreach (Architecture built in playerdata.PlayerArchitecture)
            {
                // Each record is rebuilt from the item whose ObjectId equals its ID, at its saved
                // position and rotation; when no item matches, Find passes null to Build.
                BuildPanelCtrl.Build(DataManager._Instance.item.Find(i => i.ObjectId == built.ID), new Vector3(built.x, built.y, built.z), new Vector3(built.Rotx, built.Roty, built.Rotz));
            }
        }
    }

    /// <summary>
    /// Opens the panel prefab under the Canvas, named after the prefab.
    /// </summary>
    private GameObject Panel(string name)
    {
        // The prefab must sit directly under a Resources folder with exactly this name.
        GameObject panel = Instantiate(Resources.Load(name) as GameObject, Canvas.transform);
        // Dropping the "(Clone)" suffix that Instantiate adds lets the panel be found by its
        // prefab name.
        panel.name = name;
        return panel;
    }

    /// <summary>
    /// Shows the panel again when its manager still lives; false when it must be created.
    /// </summary>
    private bool Show(Component manager)
    {
        // A destroyed manager also counts as null here, so the caller creates a new panel.
        if (manager == null)
        {
            return false;
        }
        manager.gameObject.SetActive(true);
        // Moving the panel to the last sibling draws it above the other panels under the Canvas.
        manager.transform.SetAsLastSibling();
        return true;
    }

    public void InitSelectServerPanel()
    {
        // A live manager is only shown again; Init runs once for each created panel.
        if (Show(SelectServerPanelManager)) return;
        SelectServerPanelManager = Panel("SelectServerPanel").AddComponent<SelectServerPanelManager>();
        SelectServerPanelManager.Init();
    }

    public void InitSelectPanel()
    {
        if (!Show(SelectPanelManager))
        {
            SelectPanelManager = Panel("SelectPanel").AddComponent<SelectPanelManager>();
            SelectPanelManager.Init();
        }
        // Refresh runs on both paths, so a reopened panel shows the current data rather than what
        // it held when it was hidden.
        SelectPanelManager.SelectPanelctrl.Refresh();
    }

    /// <summary>
    /// 加载界面: shows the loading bar, which activates the scene once it is full.
    /// </summary>
    public void InitLoadpanl(string scene)
    {
        // This panel is never reused: every call opens a new LoadPanel with its own manager.
        LoadPanelManager load = Panel("LoadPanel").AddComponent<LoadPanelManager>();
        load.Init();
        // The coroutine belongs to the load panel's component, so it stops if that panel is
        // destroyed before the scene loads.
        load.StartCoroutine(load.LoadScene(scene));
    }

    public void InitMainPanel()
    {
        if (Show(MainPanelManager)) return;
        MainPanelManager = Panel("MainPanel").AddComponent<MainPanelManager>();
        MainPanelManager.Init();
    }

    public void InitSetPanel()
    {
        if (!Show(SetPanelManager))
        {
            SetPanelManager = Panel("SetPanel").AddComponent<SetPanelManager>();
            SetPanelManager.Init();
        }
        // As in InitSelectPanel, Refresh follows both creating and reshowing the panel.
        SetPanelManager.SetPanelctrl.Refresh();
    }

    /// <summary>
    /// 世界地图: no script of its own.
    /// </summary>
    public void InitWMapPanel()
    {
        WMapPanel = Plain(WMapPanel, "WMapPanel");
    }

    /// <summary>
    /// 任务板: no script of its own.
    /// </summary>
    public void InitTaskPanel()
    {
        TaskPanel = Plain(TaskPanel, "TaskPanel");
    }

    /// <summary>
    /// A panel without a script of its own, shown again while it lives; its Bg/BackBtn closes it.
    /// </summary>
    private GameObject Plain(GameObject panel, string name)
    {
        // panel is checked first because reading transform from a destroyed GameObject throws.
        if (panel != null && Show(panel.transform))
        {
            return panel;
        }
        GameObject opened = Panel(name);
        // Back hides the panel instead of destroying it, so the next call finds it alive and Show
        // brings it back.
        opened.transform.Find("Bg/BackBtn").GetComponent<Button>().onClick.AddListener(() => opened.SetActive(false));
        return opened;
    }

    public void InitAccoutDesPanel()
    {
        if (!Show(AccoutDesPanelManager))
        {
            AccoutDesPanelManager = Panel("AccoutDesPanel").AddComponent<AccoutDesPanelManager>();
            AccoutDesPanel = AccoutDesPanelManager.gameObject;
            AccoutDesPanelManager.Init();
        }
        // Refresh runs on both paths, so the account panel always shows the current account.
        AccoutDesPanelManager.AccoutDesPanelctrl.Refresh();
    }

    public void InitSciencePanel()
    {
        if (Show(SciencePanelManager)) return;
        SciencePanelManager = Panel("SciencePanel").AddComponent<SciencePanelManager>();
        SciencePanelManager.Init();
    }

    public void InitPackPanel()
    {
        if (Show(PackPanelManager)) return;
        PackPanelManager = Panel("PackPanel").AddComponent<PackPanelManager>();
        PackPanelManager.Init();
    }

    public void InitBoxPanel()
    {
        if (Show(BoxPanelManager)) return;
        BoxPanelManager = Panel("BoxPanel").AddComponent<BoxPanelManager>();
        BoxPanelManager.Init();
    }

    public void InitBuildPanel()
    {
        if (Show(BuildPanelManager)) return;
        BuildPanelManager = Panel("BuildPanel").AddComponent<BuildPanelManager>();
        BuildPanelManager.Init();
    }

    public void InitRecPanel()
    {
        if (Show(RecPanelManager)) return;
        RecPanelManager = Panel("RecPanel").AddComponent<RecPanelManager>();
        RecPanelManager.Init();
    }

    public void InitEntPanel()
    {
        if (Show(EntPanelManager)) return;
        EntPanelManager = Panel("EntPanel").AddComponent<EntPanelManager>();
        EntPanelManager.Init();
    }

    public void InitMetroPanel()
    {
        if (Show(MetroPanelManager)) return;
        MetroPanelManager = Panel("MetroPanel").AddComponent<MetroPanelManager>();
        MetroPanelManager.Init();
    }

    public void InitMailBoxPanel()
    {
        if (Show(MailBoxPanelManager)) return;
        MailBoxPanelManager = Panel("MailBoxPanel").AddComponent<MailBoxPanelManager>();
        MailBoxPanelManager.Init();
    }

    public void InitMailPanel()
    {
        if (Show(MailPanelManager)) return;
        MailPanelManager = Panel("MailPanel").AddComponent<MailPanelManager>();
        MailPanelManager.Init();
    }

    public void InitNpcRequirePanel()
    {
        if (Show(NpcRequirePanelManager)) return;
        NpcRequirePanelManager = Panel("NpcRequirePanel").AddComponent<NpcRequirePanelManager>();
        NpcRequirePanelManager.Init();
    }

    public void InitRaisePanel()
    {
        if (Show(RaisePanelManager)) return;
        RaisePanelManager = Panel("RaisePanel").AddComponent<RaisePanelManager>();
        RaisePanelManager.Init();
    }

    public void InitMakePanel()
    {
        if (Show(MakePanelManager)) return;
        MakePanelManager = Panel("MakePanel").AddComponent<MakePanelManager>();
        MakePanelManager.Init();
    }

    public void InitPrayPanel()
    {
        if (Show(PrayPanelManager)) return;
        PrayPanelManager = Panel("PrayPanel").AddComponent<PrayPanelManager>();
        PrayPanelManager.Init();
    }

    public void InitIntensifyPanel()
    {
        if (Show(IntensifyPanelManager)) return;
        IntensifyPanelManager = Panel("IntensifyPanel").AddComponent<IntensifyPanelManager>();
        IntensifyPanelManager.Init();
    }

    public void InitStudyPanel()
    {
        if (Show(StudyPanelManager)) return;
        StudyPanelManager = Panel("StudyPanel").AddComponent<StudyPanelManager>();
        StudyPanelManager.Init();
    }

    public void InitMatrixPanel()
    {
        if (Show(MatrixPanelManager)) return;
        MatrixPanelManager = Panel("MatrixPanel").AddComponent<MatrixPanelManager>();
        MatrixPanelManager.Init();
    }

    public void InitReBuildPanel()
    {
        if (Show(ReBuildPanelManager)) return;
        ReBuildPanelManager = Panel("ReBuildPanel").AddComponent<ReBuildPanelManager>();
        ReBuildPanelManager.Init();
    }

    public void InitSleepPanel()
    {
        if (Show(SleepPanelManager)) return;
        SleepPanelManager = Panel("SleepPanel").AddComponent<SleepPanelManager>();
        SleepPanelManager.Init();
    }

    public void InitFarmPanel()
    {
        if (Show(FarmPanelManager)) return;
        FarmPanelManager = Panel("FarmPanel").AddComponent<FarmPanelManager>();
        FarmPanelManager.Init();
    }

    public void InitPedlarPanel()
    {
        if (Show(PedlarPanelManager)) return;
        PedlarPanelManager = Panel("PedlarPanel").AddComponent<PedlarPanelManager>();
        PedlarPanelManager.Init();
    }

    public void InitDiaryPanel()
    {
        if (Show(DiaryPanelManager)) return;
        DiaryPanelManager = Panel("DiaryPanel").AddComponent<DiaryPanelManager>();
        DiaryPanelManager.Init();
    }

    public void InitEquipPanel()
    {
        if (Show(EquipPanelManager)) return;
        EquipPanelManager = Panel("EquipPanel").AddComponent<EquipPanelManager>();
        EquipPanelManager.Init();
    }

    public void InitTalentPanel()
    {
        if (Show(TalentPanelManager)) return;
        TalentPanelManager = Panel("TalentPanel").AddComponent<TalentPanelManager>();
        // A hidden talent panel comes back with SetActive and a new sibling order only; no Refresh
        // is called on this path.
        TalentPanelManager.Init();
    }

    public void InitFavorabilityPanel()
    {
        if (Show(FavorabilityPanelManager)) return;
        FavorabilityPanelManager = Panel("FavorabilityPanel").AddComponent<FavorabilityPanelManager>();
        FavorabilityPanelManager.Init();
    }

    public void InitInventoryPanel()
    {
        if (Show(InventoryPanelManager)) return;
        InventoryPanelManager = Panel("InventoryPanel").AddComponent<InventoryPanelManager>();
        InventoryPanelManager.Init();
    }

    public void InitNiuPanel()
    {
        if (Show(NiuPanelManager)) return;
        NiuPanelManager = Panel("NiuPanel").AddComponent<NiuPanelManager>();
        NiuPanelManager.Init();
    }

    public void InitRepairPanel()
    {
        // Like the other openers without a Refresh call, a reshown repair panel gets only
        // SetActive and a new sibling order here.
        if (Show(RepairPanelManager)) return;
        RepairPanelManager = Panel("RepairPanel").AddComponent<RepairPanelManager>();
        RepairPanelManager.Init();
    }
}
