/*
 * Finds the gear list, the Detail area with its icon, durability text and repair button, and the
 * back button; loads the entry prefab; wires both buttons to the controller.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Repair view: the gear that wears, the chosen one's durability with its repair button, and the
/// back button.
/// </summary>
public class RepairPanelView : MonoBehaviour
{
    public RepairPanelManager RepairPanelmanager;
    public GameObject Content;//装备
    public GameObject RepairItem;
    public GameObject Detail;//选中的装备
    public Image Icon;
    public Text Dp;
    public Button RepairBtn;
    public Button BackBtn;

    public void Init()
    {
        RepairPanelmanager = this.gameObject.GetComponent<RepairPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Content = transform.Find("Bg/Scroll View/Viewport/Content").gameObject;
        Detail = transform.Find("Bg/Detail").gameObject;
        Icon = Detail.transform.Find("Icon").GetComponent<Image>();
        Dp = Detail.transform.Find("Dp").GetComponent<Text>();
        RepairBtn = Detail.transform.Find("RepairBtn").GetComponent<Button>();
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        // The prefab the controller clones into Content, once per listed weapon or tool.
        RepairItem = Resources.Load("RepairItem") as GameObject;
    }

    public void EventBind()
    {
        // Repair does nothing unless the controller's te is 1 and the chosen gear has lost points.
        RepairBtn.onClick.AddListener(RepairPanelmanager.RepairPanelctrl.Repair);
        BackBtn.onClick.AddListener(RepairPanelmanager.RepairPanelctrl.Back);
    }
}
