/*
 * Adds a ctrl component and initializes it, and only then adds and initializes the view; each
 * further Init call adds another pair of components.
 */
using Michsky.UI.ModernUIPack;
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 档案面板
/// </summary>
public class ArchivePanelManager : MonoBehaviour
{
    public void Init()
    {
        ArchivePanelctrl = gameObject.AddComponent<ArchivePanelCtrl>();
        ArchivePanelctrl.Init();

        ArchivePanelview = gameObject.AddComponent<ArchivePanelView>();
        ArchivePanelview.Init();
    }
    public ArchivePanelCtrl ArchivePanelctrl;//数据生成区
    public ArchivePanelView ArchivePanelview;//窗体显示区
}
