using UnityEngine;

public class InventoryPanelCtrl : MonoBehaviour
{
    public InventoryPanelManager InventoryPanelmanager;

    public void Init()
    {
        InventoryPanelmanager = this.gameObject.GetComponent<InventoryPanelManager>();
    }

    public void Refresh()
    {
    }
}
