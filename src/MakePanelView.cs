/*
 * Wires the crafting panel. Init fetches the MakePanelManager on the same GameObject, FindUI
 * caches widgets by path, and EventBind sends back, return, select, produce, add and subtract
 * clicks to MakePanelmanager.MakePanelctrl. The public fields give the controller the name, owned
 * count, four material slots, countdown, progress, product, make time and cost texts. Grid,
 * MakeItem and ShowItem are prefabs loaded from Resources. Content is the scroll view container
 * inside the DesObj description area.
 */
using UnityEngine;
using UnityEngine.UI;

public class MakePanelView : MonoBehaviour
{
    /// <summary>
    /// Assigned in Init before EventBind, which reads MakePanelctrl from it for every listener.
    /// </summary>
    public MakePanelManager MakePanelmanager;
    /// <summary>
    /// 返回
    /// </summary>
    public Button BackBtn;
    public Button SelectBtn;
    public Text PFtips;
    /// <summary>
    /// 名字
    /// </summary>
    public Text NameText;
    /// <summary>
    /// 拥有数量
    /// </summary>
    public Text NumberText;
    /// <summary>
    /// 生产按钮
    /// </summary>
    public Button ProductionBtn;
    /// <summary>
    /// 物一
    /// </summary>
    public Image MaterialsOne;
    /// <summary>
    /// 物二
    /// </summary>
    public Image MaterialsTwo;
    /// <summary>
    /// 物三
    /// </summary>
    public Image MaterialsThree;
    /// <summary>
    /// 物四
    /// </summary>
    public Image MaterialsFour;
    /// <summary>
    /// 倒计时
    /// </summary>
    public Image CountDown;
    /// <summary>
    /// 进度
    /// </summary>
    public Image JD;
    /// <summary>
    /// 产品
    /// </summary>
    public Image Artifact;
    /// <summary>
    /// 物品介绍
    /// </summary>
    public GameObject DesObj;//物品介绍
    /// <summary>
    /// 返回
    /// </summary>
    public Button ReturnBtn;
    /// <summary>
    /// 容器
    /// </summary>
    public GameObject Content;
    /// <summary>
    /// 表格
    /// </summary>
    public GameObject Grid;//表格
    /// <summary>
    /// ico
    /// </summary>
    public GameObject MakeItem;//物品ico
    /// <summary>
    /// 显示框
    /// </summary>
    public GameObject ShowItem;//显示框
    public GameObject ShowText;
    /// <summary>
    /// 增加
    /// </summary>
    public Button AddBtn;
    /// <summary>
    /// 减少
    /// </summary>
    public Button SubtractBtn;
    /// <summary>
    /// 制作时间
    /// </summary>
    public Text LTime;
    /// <summary>
    /// 每次消耗
    /// </summary>
    public Text CosEp;
    /// <summary>
    /// The order matters: the manager must be set and FindUI must fill the button fields before
    /// EventBind adds listeners. Each extra call adds duplicate listeners.
    /// </summary>
    public void Init()
    {
        MakePanelmanager = this.gameObject.GetComponent<MakePanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        AddBtn = transform.Find("Bg/AddBtn").GetComponent<Button>();
        SubtractBtn = transform.Find("Bg/SubtractBtn").GetComponent<Button>();

        SelectBtn = transform.Find("Bg/SelectBtn").GetComponent<Button>();

        NameText = transform.Find("Bg/NameText").GetComponent<Text>();
        NumberText = transform.Find("Bg/NumberText").GetComponent<Text>();
        ProductionBtn = transform.Find("Bg/ProductionBtn").GetComponent<Button>();
        MaterialsOne = transform.Find("Bg/MaterialsOne").GetComponent<Image>();
        MaterialsTwo = transform.Find("Bg/MaterialsTwo").GetComponent<Image>();
        MaterialsThree = transform.Find("Bg/MaterialsThree").GetComponent<Image>();
        MaterialsFour = transform.Find("Bg/MaterialsFour").GetComponent<Image>();
        CountDown = transform.Find("Bg/CountDown").GetComponent<Image>();
        JD = transform.Find("Bg/JD").GetComponent<Image>();
        Artifact = transform.Find("Bg/Artifact").GetComponent<Image>();
        DesObj = transform.Find("Bg/DesObj").gameObject;
        // ReturnBtn and Content are searched under DesObj, so DesObj must be assigned first.
        // ReturnBtn goes to BackTwo, while BackBtn goes to Back.
        ReturnBtn = DesObj.transform.Find("ReturnBtn").GetComponent<Button>();
        Content = DesObj.transform.Find("Scroll View/Viewport/Content").gameObject;
        // These three load prefabs by name from a Resources folder. Resources.Load returns null
        // for a missing asset, and the as cast gives null if the asset is not a GameObject.
        Grid = Resources.Load("Grid") as GameObject;
        MakeItem = Resources.Load("MakeItem") as GameObject;
        ShowItem = Resources.Load("ShowItem") as GameObject;

        LTime = transform.Find("Bg/LTime").GetComponent<Text>();
        CosEp = transform.Find("Bg/CosEp").GetComponent<Text>();

        PFtips = transform.Find("Bg/PFtips").GetComponent<Text>();
    }
    public void EventBind()
    {
        BackBtn.onClick.AddListener(MakePanelmanager.MakePanelctrl.Back);

        ReturnBtn.onClick.AddListener(MakePanelmanager.MakePanelctrl.BackTwo);
        SelectBtn.onClick.AddListener(MakePanelmanager.MakePanelctrl.SelectBtn);

        ProductionBtn.onClick.AddListener(MakePanelmanager.MakePanelctrl.ProductionMake);


        AddBtn.onClick.AddListener(MakePanelmanager.MakePanelctrl.ADD);

        SubtractBtn.onClick.AddListener(MakePanelmanager.MakePanelctrl.Subtract);


    }
}
