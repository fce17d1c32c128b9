using UnityEngine;

public class NewPasswrodPanelCtrl : MonoBehaviour
{
    public NewPasswrodPanelManager NewPasswrodPanelmanager;

    public void Init()
    {
        NewPasswrodPanelmanager = this.gameObject.GetComponent<NewPasswrodPanelManager>();
    }

    public void Enter()
    {
    }
}
