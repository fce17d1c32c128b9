/*
 * Refresh clears the content and sorts maildata in place by orderNum. It then spawns one MailItem
 * for each letter, showing its text, with a New mark while its state is 0. A tap opens the letter
 * panel for that letter and then rebuilds this list.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 信箱: the player's letters in their order, an unread one marked New; a tap opens it.
/// </summary>
public class MailBoxPanelCtrl : MonoBehaviour
{
    public MailBoxPanelManager MailBoxPanelmanager;
    public GameObject go;//信箱

    public void Init()
    {
        MailBoxPanelmanager = this.gameObject.GetComponent<MailBoxPanelManager>();
    }

    public void Refresh()
    {
        Transform content = MailBoxPanelmanager.MailBoxPanelview.Content.transform;
        Tools.ClearChildren(content);
        UiManager._Instance.playerdata.maildata.Sort((a, b) => a.orderNum.CompareTo(b.orderNum));
        foreach (MailData mail in UiManager._Instance.playerdata.maildata)
        {
            GameObject item = Instantiate(MailBoxPanelmanager.MailBoxPanelview.MailItem, content);
            item.name = "Mail" + mail.orderNum;
            item.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(mail.Id);
            item.transform.Find("New").gameObject.SetActive(mail.state == 0);
            // Copied into a local so that each click handler keeps its own letter.
            MailData letter = mail;
            item.GetComponent<Button>().onClick.AddListener(() =>
            {
                UiManager._Instance.InitMailPanel();
                UiManager._Instance.MailPanelManager.MailPanelctrl.Refresh(letter);
                // This runs after the letter panel's Refresh has set the letter's state to 1, so
                // the rebuilt item hides its New mark.
                Refresh();
            });
        }
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
