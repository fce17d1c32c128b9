/*
 * Adds the ctrl component and runs its Init first, then adds the view and runs its Init; each Init
 * call attaches a new pair of components to this GameObject.
 */
using Michsky.UI.ModernUIPack;
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 矩阵面板
/// </summary>
public class MatrixPanelManager : MonoBehaviour
{
    public void Init()
    {
        MatrixPanelctrl = gameObject.AddComponent<MatrixPanelCtrl>();
        MatrixPanelctrl.Init();

        MatrixPanelview = gameObject.AddComponent<MatrixPanelView>();
        MatrixPanelview.Init();
    }
    public MatrixPanelCtrl MatrixPanelctrl;//数据生成区
    public MatrixPanelView MatrixPanelview;//窗体显示区
}
