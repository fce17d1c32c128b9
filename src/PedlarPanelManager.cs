/*
 * Adds the trader controller before the view, because the view's Init binds its back button to
 * that controller.
 */
using UnityEngine;

/// <summary>
/// 小贩面板
/// </summary>
public class PedlarPanelManager : MonoBehaviour
{
    public void Init()
    {
        PedlarPanelctrl = gameObject.AddComponent<PedlarPanelCtrl>();
        PedlarPanelctrl.Init();
        PedlarPanelview = gameObject.AddComponent<PedlarPanelView>();
        PedlarPanelview.Init();
    }
    public PedlarPanelCtrl PedlarPanelctrl;//数据生成区
    public PedlarPanelView PedlarPanelview;//窗体显示区
}
