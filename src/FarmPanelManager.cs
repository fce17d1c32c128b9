/*
 * Creates and initializes the ctrl, then creates and initializes the view, both on this
 * GameObject; each Init call overwrites the two public fields.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 农田面板
/// </summary>
public class FarmPanelManager : MonoBehaviour
{
    public void Init()
    {
        FarmPanelctrl = gameObject.AddComponent<FarmPanelCtrl>();
        FarmPanelctrl.Init();

        FarmPanelview = gameObject.AddComponent<FarmPanelView>();
        FarmPanelview.Init();
    }
    public FarmPanelCtrl FarmPanelctrl;//数据生成区
    public FarmPanelView FarmPanelview;//窗体显示区
}
