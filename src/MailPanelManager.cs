/*
 * The ctrl is attached and initialized before the view is attached and initialized; each Init call
 * adds another pair and updates both public fields.
 */
using Michsky.UI.ModernUIPack;
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 邮件面板
/// </summary>
public class MailPanelManager : MonoBehaviour
{
    public void Init()
    {
        MailPanelctrl = gameObject.AddComponent<MailPanelCtrl>();
        MailPanelctrl.Init();

        MailPanelview = gameObject.AddComponent<MailPanelView>();
        MailPanelview.Init();
    }
    public MailPanelCtrl MailPanelctrl;//数据生成区
    public MailPanelView MailPanelview;//窗体显示区
}
