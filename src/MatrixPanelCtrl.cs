using UnityEngine;

/// <summary>
/// 神器: names the artifact of the matrix the player faces.
/// </summary>
public class MatrixPanelCtrl : MonoBehaviour
{
    public MatrixPanelManager MatrixPanelmanager;
    public int NpcID;

    public void Init()
    {
        MatrixPanelmanager = this.gameObject.GetComponent<MatrixPanelManager>();
    }

    public void Refresh()
    {
        Matrix matrix = DataManager._Instance.matrix.Find(m => m.Id == NpcID);
        MatrixPanelmanager.MatrixPanelview.Title.text = matrix == null ? "" : Tools.StrHin(matrix.NameTX);
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
