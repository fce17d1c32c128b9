/*
 * Creates the server list panel's controller before its view, then initialises each in that order.
 */
using UnityEngine;

/// <summary>
/// 服务器列表面板
/// </summary>
public class SelectPanelManager : MonoBehaviour
{
    public void Init()
    {
        SelectPanelctrl = gameObject.AddComponent<SelectPanelCtrl>();
        SelectPanelctrl.Init();
        SelectPanelview = gameObject.AddComponent<SelectPanelView>();
        SelectPanelview.Init();
    }
    public SelectPanelCtrl SelectPanelctrl;//数据生成区
    public SelectPanelView SelectPanelview;//窗体显示区
}
