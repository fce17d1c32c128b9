using UnityEngine;
using UnityEngine.UI;

public class RecPanelView : MonoBehaviour
{
    public RecPanelManager RecPanelmanager;

    public void Init()
    {
        RecPanelmanager = this.gameObject.GetComponent<RecPanelManager>();
    }
}
