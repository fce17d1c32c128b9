using UnityEngine;
using UnityEngine.UI;

public class RepairPanelView : MonoBehaviour
{
    public RepairPanelManager RepairPanelmanager;

    public void Init()
    {
        RepairPanelmanager = this.gameObject.GetComponent<RepairPanelManager>();
    }
}
