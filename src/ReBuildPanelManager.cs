/*
 * Builds the 重建 panel by adding the controller first, because the view's Init binds its Back
 * during setup.
 */
using UnityEngine;

/// <summary>
/// 重建面板
/// </summary>
public class ReBuildPanelManager : MonoBehaviour
{
    public void Init()
    {
        ReBuildPanelctrl = gameObject.AddComponent<ReBuildPanelCtrl>();
        ReBuildPanelctrl.Init();
        ReBuildPanelview = gameObject.AddComponent<ReBuildPanelView>();
        ReBuildPanelview.Init();
    }
    public ReBuildPanelCtrl ReBuildPanelctrl;//数据生成区
    public ReBuildPanelView ReBuildPanelview;//窗体显示区
}
