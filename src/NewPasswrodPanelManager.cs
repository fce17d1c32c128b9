/*
 * Adds the ctrl to this GameObject and runs its Init, then adds the view and runs its Init;
 * because AddComponent always attaches new components, another Init adds another pair.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 新密码面板
/// </summary>
public class NewPasswrodPanelManager : MonoBehaviour
{
    public void Init()
    {
        NewPasswrodPanelctrl = gameObject.AddComponent<NewPasswrodPanelCtrl>();
        NewPasswrodPanelctrl.Init();

        NewPasswrodPanelview = gameObject.AddComponent<NewPasswrodPanelView>();
        NewPasswrodPanelview.Init();
    }
    public NewPasswrodPanelCtrl NewPasswrodPanelctrl;//数据生成区
    public NewPasswrodPanelView NewPasswrodPanelview;//窗体显示区
}
