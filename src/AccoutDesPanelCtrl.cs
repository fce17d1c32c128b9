using UnityEngine;

public class AccoutDesPanelCtrl : MonoBehaviour
{
    public AccoutDesPanelManager AccoutDesPanelmanager;

    public void Init()
    {
        AccoutDesPanelmanager = this.gameObject.GetComponent<AccoutDesPanelManager>();
    }

    public void Refresh()
    {
    }
}
