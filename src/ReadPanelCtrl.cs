using UnityEngine;

public class ReadPanelCtrl : MonoBehaviour
{
    public ReadPanelManager ReadPanelmanager;

    public void Init()
    {
        ReadPanelmanager = this.gameObject.GetComponent<ReadPanelManager>();
    }

    public void Back()
    {
    }
}
