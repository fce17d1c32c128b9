using UnityEngine;
using UnityEngine.UI;

public class FoundPanelView : MonoBehaviour
{
    public FoundPanelManager FoundPanelmanager;

    public void Init()
    {
        FoundPanelmanager = this.gameObject.GetComponent<FoundPanelManager>();
    }
}
