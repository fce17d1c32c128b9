using UnityEngine;

/// <summary>
/// 信件: shows a letter, whose id is its text, and marks it read.
/// </summary>
public class MailPanelCtrl : MonoBehaviour
{
    public MailPanelManager MailPanelmanager;

    public void Init()
    {
        MailPanelmanager = this.gameObject.GetComponent<MailPanelManager>();
    }

    public void Refresh(MailData mail)
    {
        MailPanelmanager.MailPanelview.Text.text = Tools.StrHin(mail.Id);
        mail.state = 1;
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
