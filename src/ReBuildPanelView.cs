using UnityEngine;
using UnityEngine.UI;

public class ReBuildPanelView : MonoBehaviour
{
    public ReBuildPanelManager ReBuildPanelmanager;

    public void Init()
    {
        ReBuildPanelmanager = this.gameObject.GetComponent<ReBuildPanelManager>();
    }
}
