/*
 * Finds the shrine panel's title text and back button under Bg; the controller writes the god's
 * name into Title.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 祈神 view: the title and the back button.
/// </summary>
public class PrayPanelView : MonoBehaviour
{
    public PrayPanelManager PrayPanelmanager;
    public Text Title;
    public Button BackBtn;

    public void Init()
    {
        PrayPanelmanager = this.gameObject.GetComponent<PrayPanelManager>();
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
        // Back hides this GameObject, which holds the manager, controller and view together.
        BackBtn.onClick.AddListener(PrayPanelmanager.PrayPanelctrl.Back);
    }
}
