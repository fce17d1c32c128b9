using UnityEngine;

public class MailBoxPanelCtrl : MonoBehaviour
{
    public MailBoxPanelManager MailBoxPanelmanager;
    public GameObject go;

    public void Init()
    {
        MailBoxPanelmanager = this.gameObject.GetComponent<MailBoxPanelManager>();
    }

    public void Refresh()
    {
    }
}
