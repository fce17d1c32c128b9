/*
 * Builds the 饲养 panel on this object by adding the controller, then the view, whose Init reads the
 * controller.
 */
using UnityEngine;

/// <summary>
/// 饲养面板
/// </summary>
public class RaisePanelManager : MonoBehaviour
{
    public void Init()
    {
        // The controller has to exist before the view's Init binds Back, or creating that listener
        // throws.
        RaisePanelctrl = gameObject.AddComponent<RaisePanelCtrl>();
        RaisePanelctrl.Init();
        RaisePanelview = gameObject.AddComponent<RaisePanelView>();
        RaisePanelview.Init();
    }
    public RaisePanelCtrl RaisePanelctrl;//数据生成区
    public RaisePanelView RaisePanelview;//窗体显示区
}
