/*
 * Runs the ctrl's Init before the view is even added, then adds and initializes the view; both
 * components live on this GameObject.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///查找面板
/// </summary>
public class FindPanelManager : MonoBehaviour
{
    public void Init()
    {
        FindPanelctrl = gameObject.AddComponent<FindPanelCtrl>();
        FindPanelctrl.Init();

        FindPanelview = gameObject.AddComponent<FindPanelView>();
        FindPanelview.Init();
    }
    public FindPanelCtrl FindPanelctrl;//数据生成区
    public FindPanelView FindPanelview;//窗体显示区
}
