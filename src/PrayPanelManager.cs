/*
 * Adds the shrine controller and then the view; the view's EventBind wires back to the controller,
 * so this order is needed.
 */
using UnityEngine;

/// <summary>
/// 祈神面板
/// </summary>
public class PrayPanelManager : MonoBehaviour
{
    public void Init()
    {
        PrayPanelctrl = gameObject.AddComponent<PrayPanelCtrl>();
        PrayPanelctrl.Init();
        PrayPanelview = gameObject.AddComponent<PrayPanelView>();
        PrayPanelview.Init();
    }
    public PrayPanelCtrl PrayPanelctrl;//数据生成区
    public PrayPanelView PrayPanelview;//窗体显示区
}
