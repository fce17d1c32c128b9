using UnityEngine;

public class JiePanelView : MonoBehaviour
{
    public JiePanelManager JiePanelmanager;

    public void Init()
    {
        // Finds the manager on this object; null if none is attached.
        JiePanelmanager = this.gameObject.GetComponent<JiePanelManager>();
    }
}
