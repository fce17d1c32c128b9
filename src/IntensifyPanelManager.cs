/*
 * Gives this GameObject a ctrl, initialized at once, and then a view, also initialized at once;
 * calling Init again attaches another ctrl and view.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 强化面板
/// </summary>
public class IntensifyPanelManager : MonoBehaviour
{
    public void Init()
    {
        IntensifyPanelctrl = gameObject.AddComponent<IntensifyPanelCtrl>();
        IntensifyPanelctrl.Init();

        IntensifyPanelview = gameObject.AddComponent<IntensifyPanelView>();
        IntensifyPanelview.Init();
    }
    public IntensifyPanelCtrl IntensifyPanelctrl;//数据生成区
    public IntensifyPanelView IntensifyPanelview;//窗体显示区
}
