using UnityEngine;
using UnityEngine.UI;

public class NewRegPanelView : MonoBehaviour
{
    public NewRegPanelManager NewRegPanelmanager;

    public void Init()
    {
        NewRegPanelmanager = this.gameObject.GetComponent<NewRegPanelManager>();
    }
}
