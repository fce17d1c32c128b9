using UnityEngine;
using UnityEngine.UI;

public class PrayPanelView : MonoBehaviour
{
    public PrayPanelManager PrayPanelmanager;

    public void Init()
    {
        PrayPanelmanager = this.gameObject.GetComponent<PrayPanelManager>();
    }
}
