using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Equipment view: the player's weapons, clothing and back items, and the back button.
/// </summary>
public class EquipPanelView : MonoBehaviour
{
    public EquipPanelManager EquipPanelmanager;
    public GameObject Content;//装备
    public GameObject EquipItem;//一件装备
    public Button BackBtn;

    public void Init()
    {
        EquipPanelmanager = this.gameObject.GetComponent<EquipPanelManager>();
        // FindUI first: EventBind uses BackBtn, and the ctrl must already exist on the manager.
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Content = transform.Find("Bg/Scroll View/Viewport/Content").gameObject;
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        // Null if no EquipItem asset sits in a Resources folder.
        EquipItem = Resources.Load("EquipItem") as GameObject;
    }

    public void EventBind()
    {
        BackBtn.onClick.AddListener(EquipPanelmanager.EquipPanelctrl.Back);
    }
}
