using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Login view: the chosen server's name, and the buttons that open the server list and enter the
/// game.
/// </summary>
public class SelectServerPanelView : MonoBehaviour
{
    public SelectServerPanelManager SelectServerPanelmanager;
    public Text NameText;//服务器名称
    public Button SelectBtn;
    public Button EnterBtn;

    public void Init()
    {
        SelectServerPanelmanager = this.gameObject.GetComponent<SelectServerPanelManager>();
        FindUI();
        EventBind();
        NameText.text = "服务器名称";
    }

    public void FindUI()
    {
        NameText = transform.Find("Bg/Select/NameText").GetComponent<Text>();
        SelectBtn = transform.Find("Bg/Select").GetComponent<Button>();
        EnterBtn = transform.Find("Bg/Enter").GetComponent<Button>();
    }

    public void EventBind()
    {
        SelectBtn.onClick.AddListener(SelectServerPanelmanager.SelectServerPanelctrl.Select);
        EnterBtn.onClick.AddListener(SelectServerPanelmanager.SelectServerPanelctrl.EnterInto);
    }
}
