using UnityEngine;
using UnityEngine.UI;

public class InventoryPanelView : MonoBehaviour
{
    public InventoryPanelManager InventoryPanelmanager;

    public void Init()
    {
        InventoryPanelmanager = this.gameObject.GetComponent<InventoryPanelManager>();
    }
}
