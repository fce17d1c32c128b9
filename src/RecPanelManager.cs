/*
 * Creates the 招募 controller before the view, because the view's Init binds the controller's Back.
 */
using UnityEngine;

/// <summary>
/// 招募面板
/// </summary>
public class RecPanelManager : MonoBehaviour
{
    public void Init()
    {
        RecPanelctrl = gameObject.AddComponent<RecPanelCtrl>();
        RecPanelctrl.Init();
        RecPanelview = gameObject.AddComponent<RecPanelView>();
        RecPanelview.Init();
    }
    public RecPanelCtrl RecPanelctrl;//数据生成区
    public RecPanelView RecPanelview;//窗体显示区
}
