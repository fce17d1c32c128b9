/*
 * Adds a ctrl to this GameObject and initializes it, then adds and initializes a view; the two
 * public fields keep the components from the latest Init.
 */
using Michsky.UI.ModernUIPack;
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 主面板
/// </summary>
public class MainPanelManager : MonoBehaviour
{
    public void Init()
    {
        MainPanelctrl = gameObject.AddComponent<MainPanelCtrl>();
        MainPanelctrl.Init();

        MainPanelview = gameObject.AddComponent<MainPanelView>();
        MainPanelview.Init();
    }
    public MainPanelCtrl MainPanelctrl;//数据生成区
    public MainPanelView MainPanelview;//窗体显示区
}
