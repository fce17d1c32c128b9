using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build mode view: the category buttons, the buildings of the chosen category and the button
/// that leaves build mode. isMouseDown lets a press in the scene select a placed building.
/// </summary>
public class BuildPanelView : MonoBehaviour
{
    public BuildPanelManager BuildPanelmanager;
    public bool isMouseDown = true;
    public GameObject Bg;//建筑列表
    public GameObject TypeContent;//类别
    public GameObject Content;//建筑
    public GameObject BtnItem;//类别按钮
    public GameObject BuildItem;//建筑
    public Button BackBtn;

    public void Init()
    {
        BuildPanelmanager = this.gameObject.GetComponent<BuildPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Bg = transform.Find("Bg").gameObject;
        TypeContent = transform.Find("Bg/Type").gameObject;
        Content = transform.Find("Bg/Scroll View/Viewport/Content").gameObject;
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        BtnItem = Resources.Load("BtnItem") as GameObject;
        BuildItem = Resources.Load("BuildItem") as GameObject;
    }

    public void EventBind()
    {
        BackBtn.onClick.AddListener(BuildPanelmanager.BuildPanelctrl.Back);
    }
}
