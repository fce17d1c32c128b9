using UnityEngine;
using UnityEngine.UI;

public class IntensifyPanelView : MonoBehaviour
{
    public IntensifyPanelManager IntensifyPanelmanager;

    public void Init()
    {
        IntensifyPanelmanager = this.gameObject.GetComponent<IntensifyPanelManager>();
    }
}
