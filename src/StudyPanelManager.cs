/*
 * Adds and initialises the study controller, then the view, which binds the controller's Back.
 */
using UnityEngine;

/// <summary>
/// 学习面板
/// </summary>
public class StudyPanelManager : MonoBehaviour
{
    public void Init()
    {
        StudyPanelctrl = gameObject.AddComponent<StudyPanelCtrl>();
        StudyPanelctrl.Init();
        StudyPanelview = gameObject.AddComponent<StudyPanelView>();
        StudyPanelview.Init();
    }
    public StudyPanelCtrl StudyPanelctrl;//数据生成区
    public StudyPanelView StudyPanelview;//窗体显示区
}
