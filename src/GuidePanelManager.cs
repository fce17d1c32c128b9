/*
 * The ctrl is added and initialized first and the view second, both on this GameObject; their
 * references are kept in the two public fields.
 */
using Michsky.UI.ModernUIPack;
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 引导面板
/// </summary>
public class GuidePanelManager : MonoBehaviour
{
    public void Init()
    {
        GuidePanelctrl = gameObject.AddComponent<GuidePanelCtrl>();
        GuidePanelctrl.Init();

        GuidePanelview = gameObject.AddComponent<GuidePanelView>();
        GuidePanelview.Init();
    }
    public GuidePanelCtrl GuidePanelctrl;//数据生成区
    public GuidePanelView GuidePanelview;//窗体显示区
}
