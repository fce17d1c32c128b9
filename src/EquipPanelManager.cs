/*
 * Adds the ctrl and view components in that order, calling each one's Init as soon as it is added,
 * and stores both publicly.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///装备面板
/// </summary>
public class EquipPanelManager : MonoBehaviour
{
    public void Init()
    {
        EquipPanelctrl = gameObject.AddComponent<EquipPanelCtrl>();
        EquipPanelctrl.Init();

        EquipPanelview = gameObject.AddComponent<EquipPanelView>();
        EquipPanelview.Init();
    }
    public EquipPanelCtrl EquipPanelctrl;//数据生成区
    public EquipPanelView EquipPanelview;//窗体显示区
}
