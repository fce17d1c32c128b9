/*
 * Creates SleepPanelCtrl before SleepPanelView, because the view's Init binds the controller's six
 * handlers.
 */
using UnityEngine;

/// <summary>
/// 睡觉面板
/// </summary>
public class SleepPanelManager : MonoBehaviour
{
    public void Init()
    {
        SleepPanelctrl = gameObject.AddComponent<SleepPanelCtrl>();
        SleepPanelctrl.Init();
        SleepPanelview = gameObject.AddComponent<SleepPanelView>();
        SleepPanelview.Init();
    }
    public SleepPanelCtrl SleepPanelctrl;//数据生成区
    public SleepPanelView SleepPanelview;//窗体显示区
}
