using UnityEngine;
using UnityEngine.UI;

public class RaisePanelView : MonoBehaviour
{
    public RaisePanelManager RaisePanelmanager;

    public void Init()
    {
        RaisePanelmanager = this.gameObject.GetComponent<RaisePanelManager>();
    }
}
