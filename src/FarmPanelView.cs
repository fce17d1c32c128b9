using UnityEngine;
using UnityEngine.UI;

public class FarmPanelView : MonoBehaviour
{
    public FarmPanelManager FarmPanelmanager;

    public void Init()
    {
        FarmPanelmanager = this.gameObject.GetComponent<FarmPanelManager>();
    }
}
