/*
 * Creates and initializes the ctrl component before creating and initializing the view; both are
 * attached to this GameObject and kept in public fields.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 新注册面板
/// </summary>
public class NewRegPanelManager : MonoBehaviour
{
    public void Init()
    {
        NewRegPanelctrl = gameObject.AddComponent<NewRegPanelCtrl>();
        NewRegPanelctrl.Init();

        NewRegPanelview = gameObject.AddComponent<NewRegPanelView>();
        NewRegPanelview.Init();
    }
    public NewRegPanelCtrl NewRegPanelctrl;//数据生成区
    public NewRegPanelView NewRegPanelview;//窗体显示区
}
