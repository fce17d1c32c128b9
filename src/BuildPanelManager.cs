/*
 * Creates the ctrl on this GameObject and initializes it before the view is created and
 * initialized; both references are kept in public fields.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 建筑队面板
/// </summary>
public class BuildPanelManager : MonoBehaviour
{
    public void Init()
    {
        BuildPanelctrl = gameObject.AddComponent<BuildPanelCtrl>();
        BuildPanelctrl.Init();

        BuildPanelview = gameObject.AddComponent<BuildPanelView>();
        BuildPanelview.Init();
    }
    public BuildPanelCtrl BuildPanelctrl;//数据生成区
    public BuildPanelView BuildPanelview;//窗体显示区
}
