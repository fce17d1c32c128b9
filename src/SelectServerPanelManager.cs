/*
 * Builds the server selection panel, adding the controller first, since the view's Init binds its
 * Select and EnterInto to the two buttons.
 */
using UnityEngine;

/// <summary>
/// 选择服务器面板
/// </summary>
public class SelectServerPanelManager : MonoBehaviour
{
    public void Init()
    {
        SelectServerPanelctrl = gameObject.AddComponent<SelectServerPanelCtrl>();
        SelectServerPanelctrl.Init();
        SelectServerPanelview = gameObject.AddComponent<SelectServerPanelView>();
        SelectServerPanelview.Init();
    }
    public SelectServerPanelCtrl SelectServerPanelctrl;//数据生成区
    public SelectServerPanelView SelectServerPanelview;//窗体显示区
}
