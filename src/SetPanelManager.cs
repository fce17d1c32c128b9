/*
 * Adds and initialises SetPanelCtrl before SetPanelView, whose Init binds the controller's
 * handlers.
 */
using UnityEngine;

/// <summary>
/// 设置面板
/// </summary>
public class SetPanelManager : MonoBehaviour
{
    public void Init()
    {
        SetPanelctrl = gameObject.AddComponent<SetPanelCtrl>();
        SetPanelctrl.Init();
        SetPanelview = gameObject.AddComponent<SetPanelView>();
        SetPanelview.Init();
    }
    public SetPanelCtrl SetPanelctrl;//数据生成区
    public SetPanelView SetPanelview;//窗体显示区
}
