/*
 * Finds the order panel's widgets under Bg, loads the suggested-dish prefab and routes the four
 * buttons to the controller.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Inn order view: the dish the guest asks for, the suggested dishes and the serve, suggest,
/// refuse and back buttons.
/// </summary>
public class NpcRequirePanelView : MonoBehaviour
{
    public NpcRequirePanelManager NpcRequirePanelmanager;
    public Text Number;//菜和数量
    public Text PriceText;//价格
    public Image Icon;
    public GameObject Menu;//建议菜单
    public GameObject MItem;//建议菜
    public Button ServingBtn;
    public Button SugMenuBtn;
    public Button RefuseBtn;
    public Button BackBtn;

    public void Init()
    {
        // GetComponent finds the manager only when it sits on this GameObject, as
        // NpcRequirePanelManager.Init arranges.
        NpcRequirePanelmanager = this.gameObject.GetComponent<NpcRequirePanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        // A missing path makes Find return null, so GetComponent throws here.
        Number = transform.Find("Bg/Number").GetComponent<Text>();
        PriceText = transform.Find("Bg/PriceText").GetComponent<Text>();
        Icon = transform.Find("Bg/Icon").GetComponent<Image>();
        Menu = transform.Find("Bg/Menu").gameObject;
        // Loaded from Resources, not found among children; the as cast leaves MItem null when no
        // GameObject named MItem loads.
        MItem = Resources.Load("MItem") as GameObject;
        ServingBtn = transform.Find("Bg/ServingBtn").GetComponent<Button>();
        SugMenuBtn = transform.Find("Bg/SugMenuBtn").GetComponent<Button>();
        RefuseBtn = transform.Find("Bg/RefuseBtn").GetComponent<Button>();
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
    }

    public void EventBind()
    {
        // The controller must already exist; each extra EventBind call stacks another listener, so
        // one click would run the handler twice.
        ServingBtn.onClick.AddListener(NpcRequirePanelmanager.NpcRequirePanelctrl.Serving);
        SugMenuBtn.onClick.AddListener(NpcRequirePanelmanager.NpcRequirePanelctrl.SugMenu);
        RefuseBtn.onClick.AddListener(NpcRequirePanelmanager.NpcRequirePanelctrl.GoRefuse);
        BackBtn.onClick.AddListener(NpcRequirePanelmanager.NpcRequirePanelctrl.Back);
    }
}
