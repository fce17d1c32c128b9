using UnityEngine;
using UnityEngine.UI;

public class PackPanelView : MonoBehaviour
{
    public PackPanelManager PackPanelmanager;

    public void Init()
    {
        PackPanelmanager = this.gameObject.GetComponent<PackPanelManager>();
    }
}
