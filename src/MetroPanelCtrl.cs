using UnityEngine;

public class MetroPanelCtrl : MonoBehaviour
{
    public MetroPanelManager MetroPanelmanager;
    public GameObject JC;

    public void Init()
    {
        MetroPanelmanager = this.gameObject.GetComponent<MetroPanelManager>();
    }

    public void Refresh()
    {
    }

    public void Back()
    {
    }
}
