using UnityEngine;

public class PackPanelCtrl : MonoBehaviour
{
    public PackPanelManager PackPanelmanager;

    public void Init()
    {
        PackPanelmanager = this.gameObject.GetComponent<PackPanelManager>();
    }

    public void Refresh()
    {
    }

    public void RefreshTwo()
    {
    }

    public void Cancel()
    {
    }

    public void Back()
    {
    }
}
