/*
 * Finds the title and back button under Bg by path, and connects the button to
 * StudyPanelCtrl.Back, which hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 研学 view: the title and the back button.
/// </summary>
public class StudyPanelView : MonoBehaviour
{
    public StudyPanelManager StudyPanelmanager;
    public Text Title;
    public Button BackBtn;

    public void Init()
    {
        StudyPanelmanager = this.gameObject.GetComponent<StudyPanelManager>();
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
        // StudyPanelctrl must already be set; StudyPanelManager.Init adds it before this view.
        BackBtn.onClick.AddListener(StudyPanelmanager.StudyPanelctrl.Back);
    }
}
