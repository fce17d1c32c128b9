using UnityEngine;

public class JiePanelCtrl : MonoBehaviour
{
    public JiePanelManager JiePanelmanager;

    public void Init()
    {
        // Looks up the manager on the same GameObject; null when it has none.
        JiePanelmanager = this.gameObject.GetComponent<JiePanelManager>();
    }
}
