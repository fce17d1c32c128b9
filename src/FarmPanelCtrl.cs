using UnityEngine;

public class FarmPanelCtrl : MonoBehaviour
{
    public FarmPanelManager FarmPanelmanager;
    public GameObject Farm;

    public void Init()
    {
        FarmPanelmanager = this.gameObject.GetComponent<FarmPanelManager>();
    }

    public void Refresh()
    {
    }
}
