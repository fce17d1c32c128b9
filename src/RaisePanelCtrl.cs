using UnityEngine;

public class RaisePanelCtrl : MonoBehaviour
{
    public RaisePanelManager RaisePanelmanager;
    public int NpcID;
    public GameObject Npc;

    public void Init()
    {
        RaisePanelmanager = this.gameObject.GetComponent<RaisePanelManager>();
    }

    public void Refresh()
    {
    }
}
