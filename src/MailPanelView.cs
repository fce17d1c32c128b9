using UnityEngine;
using UnityEngine.UI;

public class MailPanelView : MonoBehaviour
{
    public MailPanelManager MailPanelmanager;

    public void Init()
    {
        MailPanelmanager = this.gameObject.GetComponent<MailPanelManager>();
    }
}
