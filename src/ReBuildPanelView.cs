/*
 * Finds the title and back button under Bg by path and wires the button to ReBuildPanelCtrl.Back,
 * which hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rebuild view: the title and the back button.
/// </summary>
public class ReBuildPanelView : MonoBehaviour
{
    public ReBuildPanelManager ReBuildPanelmanager;
    public Text Title;
    public Button BackBtn;

    public void Init()
    {
        ReBuildPanelmanager = this.gameObject.GetComponent<ReBuildPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Title = transform.Find("Bg/Title").GetComponent<Text>();
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
    }

    public void EventBind()
    {
        // Needs the controller in place, so ReBuildPanelManager.Init adds it before this view.
        BackBtn.onClick.AddListener(ReBuildPanelmanager.ReBuildPanelctrl.Back);
    }
}
