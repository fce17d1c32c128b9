using UnityEngine;
using UnityEngine.UI;

public class EquipPanelView : MonoBehaviour
{
    public EquipPanelManager EquipPanelmanager;

    public void Init()
    {
        EquipPanelmanager = this.gameObject.GetComponent<EquipPanelManager>();
    }
}
