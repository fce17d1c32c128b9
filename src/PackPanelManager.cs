/*
 * Adds the bag controller and then the bag view, whose Init binds the back button to the
 * controller and so needs it first.
 */
using UnityEngine;

/// <summary>
/// 背包面板
/// </summary>
public class PackPanelManager : MonoBehaviour
{
    public void Init()
    {
        PackPanelctrl = gameObject.AddComponent<PackPanelCtrl>();
        PackPanelctrl.Init();
        PackPanelview = gameObject.AddComponent<PackPanelView>();
        PackPanelview.Init();
    }
    public PackPanelCtrl PackPanelctrl;//数据生成区
    public PackPanelView PackPanelview;//窗体显示区
}
