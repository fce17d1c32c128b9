using UnityEngine;

public class MailPanelCtrl : MonoBehaviour
{
    public MailPanelManager MailPanelmanager;

    public void Init()
    {
        MailPanelmanager = this.gameObject.GetComponent<MailPanelManager>();
    }
}
