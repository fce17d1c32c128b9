/*
 * Adds and initializes the ctrl, then adds and initializes the view; repeating Init attaches
 * another ctrl and view to this GameObject.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 扭蛋面板
/// </summary>
public class NiuPanelManager : MonoBehaviour
{
    public void Init()
    {
        NiuPanelctrl = gameObject.AddComponent<NiuPanelCtrl>();
        NiuPanelctrl.Init();

        NiuPanelview= gameObject.AddComponent<NiuPanelView>();
        NiuPanelview.Init();
    }
    public NiuPanelCtrl NiuPanelctrl;//数据生成区
    public NiuPanelView NiuPanelview;//窗体显示区
}
