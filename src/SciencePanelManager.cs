/*
 * Builds the research screen by adding SciencePanelCtrl before SciencePanelView, since the view's
 * Init binds the controller's handlers.
 */
using UnityEngine;

/// <summary>
/// 科技面板
/// </summary>
public class SciencePanelManager : MonoBehaviour
{
    public void Init()
    {
        SciencePanelctrl = gameObject.AddComponent<SciencePanelCtrl>();
        SciencePanelctrl.Init();
        SciencePanelview = gameObject.AddComponent<SciencePanelView>();
        SciencePanelview.Init();
    }
    public SciencePanelCtrl SciencePanelctrl;//数据生成区
    public SciencePanelView SciencePanelview;//窗体显示区
}
