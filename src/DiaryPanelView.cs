using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Diary view: the guide steps done so far, and the back button.
/// </summary>
public class DiaryPanelView : MonoBehaviour
{
    public DiaryPanelManager DiaryPanelmanager;
    public GameObject Content;//日记
    public GameObject ShowText;//一行
    public Button BackBtn;

    public void Init()
    {
        DiaryPanelmanager = this.gameObject.GetComponent<DiaryPanelManager>();
        // Order matters: binding reads the BackBtn FindUI sets.
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Content = transform.Find("Bg/Scroll View/Viewport/Content").gameObject;
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        // Loaded from a Resources folder; "as" leaves ShowText null if the asset is absent or not
        // a GameObject.
        ShowText = Resources.Load("ShowText") as GameObject;
    }

    public void EventBind()
    {
        BackBtn.onClick.AddListener(DiaryPanelmanager.DiaryPanelctrl.Back);
    }
}
