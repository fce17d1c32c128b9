using UnityEngine;
using UnityEngine.UI;

public class EntPanelView : MonoBehaviour
{
    public EntPanelManager EntPanelmanager;

    public void Init()
    {
        EntPanelmanager = this.gameObject.GetComponent<EntPanelManager>();
    }
}
