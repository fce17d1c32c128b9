using UnityEngine;

public class RepairPanelCtrl : MonoBehaviour
{
    public RepairPanelManager RepairPanelmanager;
    public int Id;
    public int Type;
    public int Dp;
    public int MaxDp;
    public int IconId;
    public int te;

    public void Init()
    {
        RepairPanelmanager = this.gameObject.GetComponent<RepairPanelManager>();
    }

    public void BackTwo()
    {
    }

    public void RefreshTwo()
    {
    }
}
