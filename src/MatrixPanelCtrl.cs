using UnityEngine;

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
    }

    public void Back()
    {
    }
}
