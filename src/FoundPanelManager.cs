/*
 * Adds a ctrl component and initializes it, then a view component and initializes it; the two
 * references are stored in public fields.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 发现面板
/// </summary>
public class FoundPanelManager : MonoBehaviour
{
    public void Init()
    {
        FoundPanelctrl = gameObject.AddComponent<FoundPanelCtrl>();
        FoundPanelctrl.Init();

        FoundPanelview = gameObject.AddComponent<FoundPanelView>();
        FoundPanelview.Init();
    }
    public FoundPanelCtrl FoundPanelctrl;//数据生成区
    public FoundPanelView FoundPanelview;//窗体显示区
}
