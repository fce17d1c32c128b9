/*
 * Adds and initialises the repair controller, then the view, whose Init binds the controller's
 * Repair and Back.
 */
using UnityEngine;

/// <summary>
/// 修理面板
/// </summary>
public class RepairPanelManager : MonoBehaviour
{
    public void Init()
    {
        RepairPanelctrl = gameObject.AddComponent<RepairPanelCtrl>();
        RepairPanelctrl.Init();
        RepairPanelview = gameObject.AddComponent<RepairPanelView>();
        RepairPanelview.Init();
    }
    public RepairPanelCtrl RepairPanelctrl;//数据生成区
    public RepairPanelView RepairPanelview;//窗体显示区
}
