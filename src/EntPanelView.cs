using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Familiar view: its name, the bag's items to choose from, the chosen one and the back button.
/// </summary>
public class EntPanelView : MonoBehaviour
{
    public EntPanelManager EntPanelmanager;
    public Text Title;
    public Text Choose;//选中的物品
    public GameObject Content;//物品
    public GameObject EntItem;
    public Button BackBtn;

    public void Init()
    {
        EntPanelmanager = this.gameObject.GetComponent<EntPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Title = transform.Find("Bg/Title").GetComponent<Text>();
        Choose = transform.Find("Bg/Choose").GetComponent<Text>();
        Content = transform.Find("Bg/Scroll View/Viewport/Content").gameObject;
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        EntItem = Resources.Load("EntItem") as GameObject;
    }

    public void EventBind()
    {
        BackBtn.onClick.AddListener(EntPanelmanager.EntPanelctrl.Back);
    }
}
