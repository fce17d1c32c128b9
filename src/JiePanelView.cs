using UnityEngine;
using UnityEngine.UI;

public class JiePanelView : MonoBehaviour
{
    public JiePanelManager JiePanelmanager;

    public void Init()
    {
        JiePanelmanager = this.gameObject.GetComponent<JiePanelManager>();
    }
}
