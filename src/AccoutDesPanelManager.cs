/*
 * Adds the ctrl component to this GameObject and runs its Init, then does the same for the view;
 * both stay in public fields for later access.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 账户说明面板
/// </summary>
public class AccoutDesPanelManager : MonoBehaviour
{
    public void Init()
    {
        AccoutDesPanelctrl= gameObject.AddComponent<AccoutDesPanelCtrl>();
        AccoutDesPanelctrl.Init();

        AccoutDesPanelview = gameObject.AddComponent<AccoutDesPanelView>();
        AccoutDesPanelview.Init();
    }
    public AccoutDesPanelCtrl AccoutDesPanelctrl;//数据生成区
    public AccoutDesPanelView AccoutDesPanelview;//窗体显示区
}
