/*
 * Sets up the ctrl and then the view as components of this GameObject, each initialized right
 * after being added; repeated Init calls stack further copies.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 采集工作面板
/// </summary>
public class GatherPanelManager : MonoBehaviour
{
    public void Init()
    {
        GatherPanelctrl = gameObject.AddComponent<GatherPanelCtrl>();
        GatherPanelctrl.Init();

        GatherPanelview = gameObject.AddComponent<GatherPanelView>();
        GatherPanelview.Init();
    }
    public GatherPanelCtrl GatherPanelctrl;//数据生成区
    public GatherPanelView GatherPanelview;//窗体显示区
}
