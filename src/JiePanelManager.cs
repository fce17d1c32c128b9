/*
 * Adds and initializes the ctrl, then the view, on this GameObject; every Init call attaches a new
 * pair of components.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 结婚仪式面板
/// </summary>
public class JiePanelManager : MonoBehaviour
{
    public void Init()
    {
        JiePanelctrl = gameObject.AddComponent<JiePanelCtrl>();
        JiePanelctrl.Init();

        JiePanelview = gameObject.AddComponent<JiePanelView>();
        JiePanelview.Init();
    }
    public JiePanelCtrl JiePanelctrl;//数据生成区
    public JiePanelView JiePanelview;//窗体显示区
}
