/*
 * Adds a ctrl and then a view component to this GameObject, initializing each as it is added; a
 * second Init call adds a second ctrl and view.
 */
using Michsky.UI.ModernUIPack;
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 死亡面板
/// </summary>
public class DiePanelManager : MonoBehaviour
{
    public void Init()
    {
        DiePanelctrl = gameObject.AddComponent<DiePanelCtrl>();
        DiePanelctrl.Init();

        DiePanelview = gameObject.AddComponent<DiePanelView>();
        DiePanelview.Init();
    }
    public DiePanelCtrl DiePanelctrl;//数据生成区
    public DiePanelView DiePanelview;//窗体显示区
}
