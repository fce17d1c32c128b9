using UnityEngine;

public class RecPanelCtrl : MonoBehaviour
{
    public RecPanelManager RecPanelmanager;
    public int NpcID;
    public GameObject Npc;

    public void Init()
    {
        RecPanelmanager = this.gameObject.GetComponent<RecPanelManager>();
    }

    public void Refresh()
    {
    }
}
