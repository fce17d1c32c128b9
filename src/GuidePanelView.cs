using UnityEngine;
using UnityEngine.UI;

public class GuidePanelView : MonoBehaviour
{
    public GuidePanelManager GuidePanelmanager;

    public void Init()
    {
        GuidePanelmanager = this.gameObject.GetComponent<GuidePanelManager>();
    }
}
