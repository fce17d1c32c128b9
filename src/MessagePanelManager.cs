/*
 * Adds and initializes a ctrl, then adds and initializes a view, both on this GameObject, storing
 * each in a public field.
 */
using Michsky.UI.ModernUIPack;
using UnityEngine;
/// <summary>
/// 消息面板
/// </summary>
public class MessagePanelManager : MonoBehaviour
{
    public void Init()
    {
        MessagePanelctrl = gameObject.AddComponent<MessagePanelCtrl>();
        MessagePanelctrl.Init();

        MessagePanelview = gameObject.AddComponent<MessagePanelView>();
        MessagePanelview.Init();
    }
    public MessagePanelCtrl MessagePanelctrl;//数据生成区
    public MessagePanelView MessagePanelview;//窗体显示区
}
