using UnityEngine;
using UnityEngine.UI;

public class GatherPanelView : MonoBehaviour
{
    public GatherPanelManager GatherPanelmanager;

    public void Init()
    {
        GatherPanelmanager = this.gameObject.GetComponent<GatherPanelManager>();
    }
}
