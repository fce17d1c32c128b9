using UnityEngine;

public class PedlarPanelCtrl : MonoBehaviour
{
    public PedlarPanelManager PedlarPanelmanager;
    public int NpcId;

    public void Init()
    {
        PedlarPanelmanager = this.gameObject.GetComponent<PedlarPanelManager>();
    }

    public void Refresh()
    {
    }
}
