using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Storage box view: the slot grid, the details of the selected item, and the back and tidy
/// buttons. It is shown beside the bag.
/// </summary>
public class BoxPanelView : MonoBehaviour
{
    public BoxPanelManager BoxPanelmanager;
    public GameObject BoxImage;//箱子里选中的物品
    public GameObject Content;//格子
    public GameObject Show;//物品介绍
    public GameObject Grid;//格子
    public GameObject PackPanelItem;//物品
    public Button BackBtn;
    public Button TidyBtn;

    public void Init()
    {
        BoxPanelmanager = this.gameObject.GetComponent<BoxPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        BoxImage = transform.Find("Bg/BoxImage").gameObject;
        Content = transform.Find("Bg/Scroll View/Viewport/Content").gameObject;
        Show = transform.Find("Bg/Show").gameObject;
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        TidyBtn = transform.Find("Bg/TidyBtn").GetComponent<Button>();
        Grid = Resources.Load("Grid") as GameObject;
        PackPanelItem = Resources.Load("PackPanelItem") as GameObject;
    }

    public void EventBind()
    {
        BackBtn.onClick.AddListener(BoxPanelmanager.BoxPanelctrl.Back);
        TidyBtn.onClick.AddListener(BoxPanelmanager.BoxPanelctrl.Tidy);
    }
}
