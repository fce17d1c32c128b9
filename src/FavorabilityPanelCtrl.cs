using UnityEngine;

public class FavorabilityPanelCtrl : MonoBehaviour
{
    public FavorabilityPanelManager FavorabilityPanelmanager;

    public void Init()
    {
        FavorabilityPanelmanager = this.gameObject.GetComponent<FavorabilityPanelManager>();
    }

    public void Refresh(int Id)
    {
    }
}
