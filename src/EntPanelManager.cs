/*
 * Initializes the ctrl before adding the view, then initializes the view; both components are
 * added fresh on every Init call.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 附魂面板
/// </summary>
public class EntPanelManager : MonoBehaviour
{
    public void Init()
    {
        EntPanelctrl = gameObject.AddComponent<EntPanelCtrl>();
        EntPanelctrl.Init();

        EntPanelview = gameObject.AddComponent<EntPanelView>();
        EntPanelview.Init();
    }
    public EntPanelCtrl EntPanelctrl;//数据生成区
    public EntPanelView EntPanelview;//窗体显示区
}
