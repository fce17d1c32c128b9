using UnityEngine;

public class IntensifyPanelCtrl : MonoBehaviour
{
    public IntensifyPanelManager IntensifyPanelmanager;

    public void Init()
    {
        IntensifyPanelmanager = this.gameObject.GetComponent<IntensifyPanelManager>();
    }

    public void EquipRefresh()
    {
    }
}
