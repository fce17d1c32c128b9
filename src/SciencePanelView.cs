/*
 * Looks up the research screen's widgets and wires its buttons to SciencePanelCtrl. The tab
 * buttons call ReScience and ReScienceTWO. Each tab has a top strip whose scroll Content holds
 * tiles (BuildShow, PropShow), plus a page of details. Build holds the ad and track buttons, name,
 * count, area, icon and a materials Content. Prop holds Show01, with materials, time, Ep and its
 * own track button, and Show02, with conditions. FindUI also loads the grey material and five
 * prefabs from Resources.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Research screen view: the building and supply tabs, their tile lists, the detail areas and the
/// track and ad buttons.
/// </summary>
public class SciencePanelView : MonoBehaviour
{
    public SciencePanelManager SciencePanelmanager;
    public Button BackBtn;
    public Button Architecture;//建筑页
    public Button Resident;//物资页
    public Button AD;//广告
    public Button BTrBtn;//追踪建筑材料
    public Button PTrBtn;//追踪物资材料
    public GameObject TipsH;
    public GameObject Build;
    public GameObject BuildTop;
    public GameObject Prop;
    public GameObject PropTop;
    public GameObject PropShow01;
    public GameObject PropShow02;
    public GameObject BuildShow;//建筑格子
    public GameObject PropShow;//物资格子
    public GameObject BuildContent;//建筑材料
    public GameObject Show01Content;//物资材料
    public GameObject Show02Content;//物资条件
    public Text BuildTips;
    public Text BuildName;
    public Text BuildNum;
    public Text BuildMianji;
    public Image BuildIcon;
    public Text PropTips1;
    public Text Show01Tips;
    public Text Show01Time;
    public Text Show01Ep;
    public Text Show02Tips;
    public Material MatGray;
    public GameObject Grid;
    public GameObject ShowItem;
    public GameObject ShowText;
    public GameObject ScienceBuildItem;
    public GameObject SciencePropItem;

    public void Init()
    {
        SciencePanelmanager = this.gameObject.GetComponent<SciencePanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        // Paths are relative to this panel; a missing child makes Find return null, and the
        // GetComponent call after it then throws.
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        Architecture = transform.Find("Bg/Architecture").GetComponent<Button>();
        Resident = transform.Find("Bg/Resident").GetComponent<Button>();
        TipsH = transform.Find("Bg/TipsH").gameObject;
        Build = transform.Find("Bg/Build").gameObject;
        BuildTop = transform.Find("Bg/BuildTop").gameObject;
        Prop = transform.Find("Bg/Prop").gameObject;
        // Tabs and pages sit directly under Bg; later lookups search inside these pages, so the
        // pages are found first.
        PropTop = transform.Find("Bg/PropTop").gameObject;
        // The detail areas hang under their tab's page.
        AD = Build.transform.Find("AD").GetComponent<Button>();
        BTrBtn = Build.transform.Find("Track").GetComponent<Button>();
        // The building tab's tiles are children of BuildTop's scroll Content, not of Build.
        BuildShow = BuildTop.transform.Find("Scroll View/Viewport/Content").gameObject;
        BuildContent = Build.transform.Find("Content").gameObject;
        BuildTips = Build.transform.Find("Tips").GetComponent<Text>();
        BuildName = Build.transform.Find("Name").GetComponent<Text>();
        BuildNum = Build.transform.Find("Num").GetComponent<Text>();
        BuildMianji = Build.transform.Find("Mianji").GetComponent<Text>();
        BuildIcon = Build.transform.Find("Icon").GetComponent<Image>();
        PropShow = PropTop.transform.Find("Scroll View/Viewport/Content").gameObject;
        // Prop's details split into Show01 and Show02; PTrBtn and the Show01 fields are found
        // inside Show01, so it is looked up first.
        PropShow01 = Prop.transform.Find("Show01").gameObject;
        PropShow02 = Prop.transform.Find("Show02").gameObject;
        PTrBtn = PropShow01.transform.Find("Track").GetComponent<Button>();
        PropTips1 = Prop.transform.Find("Tips").GetComponent<Text>();
        Show01Content = PropShow01.transform.Find("Content").gameObject;
        Show01Tips = PropShow01.transform.Find("Tips").GetComponent<Text>();
        Show01Time = PropShow01.transform.Find("Time").GetComponent<Text>();
        Show01Ep = PropShow01.transform.Find("Ep").GetComponent<Text>();
        Show02Content = PropShow02.transform.Find("Content").gameObject;
        Show02Tips = PropShow02.transform.Find("Tips").GetComponent<Text>();
        // Prefab assets and the grey material, loaded from Resources.
        MatGray = Resources.Load("MatGray", typeof(Material)) as Material;
        // The casts yield null instead of throwing when an asset is missing or of another type.
        Grid = Resources.Load("Grid") as GameObject;
        ShowItem = Resources.Load("ShowItem") as GameObject;
        ShowText = Resources.Load("ShowText") as GameObject;
        ScienceBuildItem = Resources.Load("ScienceBuildItem") as GameObject;
        SciencePropItem = Resources.Load("SciencePropItem") as GameObject;
    }

    public void EventBind()
    {
        // Every listener targets SciencePanelctrl, which the manager adds before this view's Init.
        BackBtn.onClick.AddListener(SciencePanelmanager.SciencePanelctrl.Back);
        Architecture.onClick.AddListener(SciencePanelmanager.SciencePanelctrl.ReScience);
        Resident.onClick.AddListener(SciencePanelmanager.SciencePanelctrl.ReScienceTWO);
        AD.onClick.AddListener(SciencePanelmanager.SciencePanelctrl.ADgo);
        BTrBtn.onClick.AddListener(SciencePanelmanager.SciencePanelctrl.BTr);
        PTrBtn.onClick.AddListener(SciencePanelmanager.SciencePanelctrl.PTr);
    }
}
