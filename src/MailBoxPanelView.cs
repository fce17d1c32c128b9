using UnityEngine;
using UnityEngine.UI;

public class MailBoxPanelView : MonoBehaviour
{
    public MailBoxPanelManager MailBoxPanelmanager;

    public void Init()
    {
        MailBoxPanelmanager = this.gameObject.GetComponent<MailBoxPanelManager>();
    }
}
