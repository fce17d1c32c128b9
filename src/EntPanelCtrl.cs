using UnityEngine;

public class EntPanelCtrl : MonoBehaviour
{
    public EntPanelManager EntPanelmanager;
    public GameObject Npc;
    public int NpcID;

    public void Init()
    {
        EntPanelmanager = this.gameObject.GetComponent<EntPanelManager>();
    }

    public void Refresh()
    {
    }

    public void ConProp(int Prop, int PropN)
    {
    }
}
