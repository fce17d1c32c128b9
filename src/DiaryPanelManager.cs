/*
 * The ctrl component is added and initialized ahead of the view, so the ctrl's Init has already
 * run when the view's Init starts.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 日记面板
/// </summary>
public class DiaryPanelManager : MonoBehaviour
{
    public void Init()
    {
        DiaryPanelctrl = gameObject.AddComponent<DiaryPanelCtrl>();
        DiaryPanelctrl.Init();

        DiaryPanelview = gameObject.AddComponent<DiaryPanelView>();
        DiaryPanelview.Init();
    }
    public DiaryPanelCtrl DiaryPanelctrl;//数据生成区
    public DiaryPanelView DiaryPanelview;//窗体显示区
}
