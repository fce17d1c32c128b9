/*
 * Builds the notice panel by adding a controller and then a view to this GameObject, each
 * initialised right after it is added.
 */
using UnityEngine;

/// <summary>
/// 公告面板
/// </summary>
public class NoticePanelManager : MonoBehaviour
{
    public void Init()
    {
        NoticePanelctrl = gameObject.AddComponent<NoticePanelCtrl>();
        NoticePanelctrl.Init();
        NoticePanelview = gameObject.AddComponent<NoticePanelView>();
        NoticePanelview.Init();
    }
    public NoticePanelCtrl NoticePanelctrl;//数据生成区
    public NoticePanelView NoticePanelview;//窗体显示区
}
