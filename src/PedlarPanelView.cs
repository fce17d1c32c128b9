using UnityEngine;
using UnityEngine.UI;

public class PedlarPanelView : MonoBehaviour
{
    public PedlarPanelManager PedlarPanelmanager;

    public void Init()
    {
        PedlarPanelmanager = this.gameObject.GetComponent<PedlarPanelManager>();
    }
}
