/*
 * The ctrl's Init finishes before the view is added and initialized; both components sit on this
 * GameObject and are reachable through public fields.
 */
using Michsky.UI.ModernUIPack;
using MPUIKIT;
using TMPro;
using UnityEngine;

/// <summary>
/// 地铁面板
/// </summary>
public class MetroPanelManager : MonoBehaviour
{
    public void Init()
    {
        MetroPanelctrl = gameObject.AddComponent<MetroPanelCtrl>();
        MetroPanelctrl.Init();

        MetroPanelview = gameObject.AddComponent<MetroPanelView>();
        MetroPanelview.Init();
    }
    public MetroPanelCtrl MetroPanelctrl;//数据生成区
    public MetroPanelView MetroPanelview;//窗体显示区
}
