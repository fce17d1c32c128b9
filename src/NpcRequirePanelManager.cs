/*
 * Adds the guest-order controller and then the view to this GameObject; the view's Init binds
 * buttons to the controller, so it must come second.
 */
using UnityEngine;

/// <summary>
/// 客人需求面板
/// </summary>
public class NpcRequirePanelManager : MonoBehaviour
{
    public void Init()
    {
        NpcRequirePanelctrl = gameObject.AddComponent<NpcRequirePanelCtrl>();
        NpcRequirePanelctrl.Init();
        NpcRequirePanelview = gameObject.AddComponent<NpcRequirePanelView>();
        NpcRequirePanelview.Init();
    }
    public NpcRequirePanelCtrl NpcRequirePanelctrl;//数据生成区
    public NpcRequirePanelView NpcRequirePanelview;//窗体显示区
}
