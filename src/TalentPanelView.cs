using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Talent view: a tab for each kind of talent, the talents of the chosen kind, and the back
/// button.
/// </summary>
public class TalentPanelView : MonoBehaviour
{
    public TalentPanelManager TalentPanelmanager;
    public GameObject TypeContent;//天赋种类
    public GameObject Content;//天赋
    public GameObject TalentItem;//种类按钮
    public GameObject ShowText;//一行
    public Button BackBtn;

    public void Init()
    {
        TalentPanelmanager = this.gameObject.GetComponent<TalentPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        TypeContent = transform.Find("Bg/Type").gameObject;
        Content = transform.Find("Bg/Scroll View/Viewport/Content").gameObject;
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        TalentItem = Resources.Load("TalentItem") as GameObject;
        ShowText = Resources.Load("ShowText") as GameObject;
    }

    public void EventBind()
    {
        BackBtn.onClick.AddListener(TalentPanelmanager.TalentPanelctrl.Back);
    }
}
