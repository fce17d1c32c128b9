/*
 * Attaches the ctrl and initializes it, then attaches the view and initializes it; a repeated Init
 * adds duplicate components to this GameObject.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 制造面板
/// </summary>
public class MakePanelManager : MonoBehaviour
{
    public void Init()
    {
        MakePanelctrl = gameObject.AddComponent<MakePanelCtrl>();
        MakePanelctrl.Init();

        MakePanelview = gameObject.AddComponent<MakePanelView>();
        MakePanelview.Init();
    }
    public MakePanelCtrl MakePanelctrl;//数据生成区
    public MakePanelView MakePanelview;//窗体显示区
}
