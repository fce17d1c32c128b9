/*
 * Adds and initializes the ctrl component first, then the view, keeping both in public fields;
 * repeating Init adds duplicate components.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 箱子面板
/// </summary>
public class BoxPanelManager : MonoBehaviour
{
    public void Init()
    {
        BoxPanelctrl = gameObject.AddComponent<BoxPanelCtrl>();
        BoxPanelctrl.Init();

        BoxPanelview = gameObject.AddComponent<BoxPanelView>();
        BoxPanelview.Init();
    }
    public BoxPanelCtrl BoxPanelctrl;//数据生成区
    public BoxPanelView BoxPanelview;//窗体显示区
}
