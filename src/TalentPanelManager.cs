/*
 * Adds and inits the ctrl before the view, because the view's Init binds its back button to the
 * ctrl's Back.
 */
using UnityEngine;

/// <summary>
/// 天赋面板
/// </summary>
public class TalentPanelManager : MonoBehaviour
{
    public void Init()
    {
        TalentPanelctrl = gameObject.AddComponent<TalentPanelCtrl>();
        TalentPanelctrl.Init();
        TalentPanelview = gameObject.AddComponent<TalentPanelView>();
        TalentPanelview.Init();
    }
    public TalentPanelCtrl TalentPanelctrl;//数据生成区
    public TalentPanelView TalentPanelview;//窗体显示区
}
