/*
 * Finds the letter's text and back button under Bg and binds the button to Back; the controller
 * writes each letter's content into Text.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Letter view: the letter's text and the back button.
/// </summary>
public class MailPanelView : MonoBehaviour
{
    public MailPanelManager MailPanelmanager;
    public Text Text;//信的内容
    public Button BackBtn;

    public void Init()
    {
        MailPanelmanager = this.gameObject.GetComponent<MailPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Text = transform.Find("Bg/Text").GetComponent<Text>();
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
    }

    public void EventBind()
    {
        // The manager's controller must be set before Init runs, because the delegate is bound to
        // that instance here.
        BackBtn.onClick.AddListener(MailPanelmanager.MailPanelctrl.Back);
    }
}
