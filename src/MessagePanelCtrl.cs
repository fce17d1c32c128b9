using UnityEngine;

public class MessagePanelCtrl : MonoBehaviour
{
    public MessagePanelManager MessagePanelmanager;

    public void Init()
    {
        MessagePanelmanager = this.gameObject.GetComponent<MessagePanelManager>();
    }

    public void Back()
    {
    }

    public void Homeland()
    {
    }

    public void PlayerAccout()
    {
    }
}
