/*
 * Creates the ctrl component and initializes it, then creates the view component and initializes
 * it; both are attached to this GameObject and kept publicly.
 */
using Michsky.UI.ModernUIPack;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 邮箱面板
/// </summary>
public class MailBoxPanelManager : MonoBehaviour
{
    public void Init()
    {
        MailBoxPanelctrl  = gameObject.AddComponent<MailBoxPanelCtrl>();
        MailBoxPanelctrl.Init();

        MailBoxPanelview  = gameObject.AddComponent<MailBoxPanelView>();
        MailBoxPanelview.Init();
    }
    public MailBoxPanelCtrl MailBoxPanelctrl;//数据生成区
    public MailBoxPanelView MailBoxPanelview;//窗体显示区
}
