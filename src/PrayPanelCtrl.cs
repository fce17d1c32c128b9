using UnityEngine;

public class PrayPanelCtrl : MonoBehaviour
{
    public PrayPanelManager PrayPanelmanager;
    public int NpcID;

    public void Init()
    {
        PrayPanelmanager = this.gameObject.GetComponent<PrayPanelManager>();
    }

    public void Refresh()
    {
    }
}
