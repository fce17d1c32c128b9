using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Inventory view: one line for each kind of item the player carries, and the back button.
/// </summary>
public class InventoryPanelView : MonoBehaviour
{
    public InventoryPanelManager InventoryPanelmanager;
    public GameObject Content;//清单
    public GameObject ShowText;//一行
    public Button BackBtn;

    public void Init()
    {
        InventoryPanelmanager = this.gameObject.GetComponent<InventoryPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Content = transform.Find("Bg/Scroll View/Viewport/Content").gameObject;
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        ShowText = Resources.Load("ShowText") as GameObject;
    }

    public void EventBind()
    {
        BackBtn.onClick.AddListener(InventoryPanelmanager.InventoryPanelctrl.Back);
    }
}
