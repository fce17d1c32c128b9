using UnityEngine;
using UnityEngine.UI;

public class FavorabilityPanelView : MonoBehaviour
{
    public FavorabilityPanelManager FavorabilityPanelmanager;

    public void Init()
    {
        FavorabilityPanelmanager = this.gameObject.GetComponent<FavorabilityPanelManager>();
    }
}
