using UnityEngine;

/// <summary>
/// 消息: back, home to the home map, or the player's account.
/// </summary>
public class MessagePanelCtrl : MonoBehaviour
{
    public MessagePanelManager MessagePanelmanager;

    public void Init()
    {
        MessagePanelmanager = this.gameObject.GetComponent<MessagePanelManager>();
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 家园: travels to the home map's arrival point.
    /// </summary>
    public void Homeland()
    {
        Back();
        Convey home = DataManager._Instance.convey.Find(c => c.MapId == 100);
        if (home != null)
        {
            Tools.MapInto(home.Id);
        }
    }

    public void PlayerAccout()
    {
        Back();
        UiManager._Instance.MainPanelManager.MainPanelctrl.PlayerAccout();
    }
}
