using UnityEngine;
using UnityEngine.UI;

public class AccoutDesPanelView : MonoBehaviour
{
    public AccoutDesPanelManager AccoutDesPanelmanager;

    public void Init()
    {
        AccoutDesPanelmanager = this.gameObject.GetComponent<AccoutDesPanelManager>();
    }
}
