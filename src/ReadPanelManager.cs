/*
 * Adds and initialises the reading controller, then the view, which binds the controller's Back
 * during its Init.
 */
using UnityEngine;

/// <summary>
/// 阅读面板
/// </summary>
public class ReadPanelManager : MonoBehaviour
{
    public void Init()
    {
        ReadPanelctrl = gameObject.AddComponent<ReadPanelCtrl>();
        ReadPanelctrl.Init();
        ReadPanelview = gameObject.AddComponent<ReadPanelView>();
        ReadPanelview.Init();
    }
    public ReadPanelCtrl ReadPanelctrl;//数据生成区
    public ReadPanelView ReadPanelview;//窗体显示区
}
