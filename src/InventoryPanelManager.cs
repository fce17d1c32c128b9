/*
 * Adds the ctrl to this GameObject and initializes it, and only afterwards adds and initializes
 * the view; the public fields point at the pair added by the latest Init.
 */
using Michsky.UI.ModernUIPack;
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 背包面板
/// </summary>
public class InventoryPanelManager : MonoBehaviour
{
    public void Init()
    {
        InventoryPanelctrl = gameObject.AddComponent<InventoryPanelCtrl>();
        InventoryPanelctrl.Init();

        InventoryPanelview = gameObject.AddComponent<InventoryPanelView>();
        InventoryPanelview.Init();
    }
    public InventoryPanelCtrl InventoryPanelctrl;//数据生成区
    public InventoryPanelView InventoryPanelview;//窗体显示区
}
