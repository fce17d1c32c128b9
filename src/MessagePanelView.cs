/*
 * Caches the message panel's back, homeland and player buttons by path. Their clicks go to Back,
 * Homeland and PlayerAccout on MessagePanelmanager.MessagePanelctrl.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessagePanelView : MonoBehaviour
{
    public MessagePanelManager MessagePanelmanager;
    public Button BackBtn;//返回按钮
    public Button HomelandBtn;//家园按钮
    public Button PlayerBtn;//玩家按钮
    /// <summary>
    /// The manager is fetched first because EventBind reads MessagePanelctrl from it; FindUI must
    /// also come before EventBind.
    /// </summary>
    public void Init()
    {
        MessagePanelmanager = this.gameObject.GetComponent<MessagePanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        HomelandBtn = transform.Find("Bg/HomelandBtn").GetComponent<Button>();
        PlayerBtn = transform.Find("Bg/PlayerBtn").GetComponent<Button>();
    }
    public void EventBind()
    {
        BackBtn.onClick.AddListener(MessagePanelmanager.MessagePanelctrl.Back);
        HomelandBtn.onClick.AddListener(MessagePanelmanager.MessagePanelctrl.Homeland);
        PlayerBtn.onClick.AddListener(MessagePanelmanager.MessagePanelctrl.PlayerAccout);
    }
}
