using UnityEngine;

public class EquipPanelCtrl : MonoBehaviour
{
    public EquipPanelManager EquipPanelmanager;

    public void Init()
    {
        EquipPanelmanager = this.gameObject.GetComponent<EquipPanelManager>();
    }

    public void Refresh()
    {
    }
}
