/*
 * Finds the mailbox's scroll content and back button, and loads the MailItem prefab from Resources
 * for the controller to spawn. It then binds the back button to the controller's Back.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mailbox view: the letters and the back button.
/// </summary>
public class MailBoxPanelView : MonoBehaviour
{
    public MailBoxPanelManager MailBoxPanelmanager;
    public GameObject Content;//信件
    public GameObject MailItem;//一封信
    public Button BackBtn;

    public void Init()
    {
        MailBoxPanelmanager = this.gameObject.GetComponent<MailBoxPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Content = transform.Find("Bg/Scroll View/Viewport/Content").gameObject;
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        // If Resources has no prefab of that name, the cast leaves MailItem null.
        MailItem = Resources.Load("MailItem") as GameObject;
    }

    public void EventBind()
    {
        BackBtn.onClick.AddListener(MailBoxPanelmanager.MailBoxPanelctrl.Back);
    }
}
