using UnityEngine;
using UnityEngine.UI;

public class ReadPanelView : MonoBehaviour
{
    public ReadPanelManager ReadPanelmanager;

    public void Init()
    {
        ReadPanelmanager = this.gameObject.GetComponent<ReadPanelManager>();
    }
}
