/*
 * Adds and initializes the ctrl, then adds and initializes the view; AddComponent creates new
 * components, so a second Init adds a second pair.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 头像框面板
/// </summary>
public class HeadPanelManager : MonoBehaviour
{
    public void Init()
    {
        HeadPanelctrl = gameObject.AddComponent<HeadPanelCtrl>();
        HeadPanelctrl.Init();

        HeadPanelview = gameObject.AddComponent<HeadPanelView>();
        HeadPanelview.Init();
    }
    public HeadPanelCtrl HeadPanelctrl;//数据生成区
    public HeadPanelView HeadPanelview;//窗体显示区
}
