/*
 * Adds the ctrl component and runs its Init before adding the view and running its Init; both end
 * up on this GameObject and in public fields.
 */
using Michsky.UI.ModernUIPack;
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 提示面板
/// </summary>
public class HintPanelManager : MonoBehaviour
{
    public void Init()
    {
        HintPanelctrl = gameObject.AddComponent<HintPanelCtrl>();
        HintPanelctrl.Init();

        HintPanelview = gameObject.AddComponent<HintPanelView>();
        HintPanelview.Init();
    }
    public HintPanelCtrl HintPanelctrl;//数据生成区
    public HintPanelView HintPanelview;//窗体显示区
}
