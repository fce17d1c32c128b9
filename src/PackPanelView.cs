using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Bag view: the slot grid, the details of the selected item and the back button.
/// </summary>
public class PackPanelView : MonoBehaviour
{
    public PackPanelManager PackPanelmanager;
    public GameObject Content;//格子
    public GameObject Show;//物品介绍
    /// <summary>
    /// Grid is assigned a loaded asset, while Content is found in the scene.
    /// </summary>
    public GameObject Grid;//格子
    public GameObject PackPanelItem;//物品
    public Button BackBtn;

    public void Init()
    {
        PackPanelmanager = this.gameObject.GetComponent<PackPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Content = transform.Find("Bg/Scroll View/Viewport/Content").gameObject;
        Show = transform.Find("Bg/Show").gameObject;
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        // Grid and PackPanelItem load from a Resources folder; either is null if its asset is
        // absent.
        Grid = Resources.Load("Grid") as GameObject;
        PackPanelItem = Resources.Load("PackPanelItem") as GameObject;
    }

    public void EventBind()
    {
        BackBtn.onClick.AddListener(PackPanelmanager.PackPanelctrl.Back);
    }
}
