/*
 * Adds the ctrl to this GameObject and initializes it, then adds and initializes the view; each
 * Init call adds a new pair and repoints the public fields.
 */
using Michsky.UI.ModernUIPack;
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 好感度面板
/// </summary>
public class FavorabilityPanelManager : MonoBehaviour
{
    public void Init()
    {
        FavorabilityPanelctrl = gameObject.AddComponent<FavorabilityPanelCtrl>();
        FavorabilityPanelctrl.Init();

        FavorabilityPanelview = gameObject.AddComponent<FavorabilityPanelView>();
        FavorabilityPanelview.Init();
    }
    public FavorabilityPanelCtrl FavorabilityPanelctrl;//数据生成区
    public FavorabilityPanelView FavorabilityPanelview;//窗体显示区
}
