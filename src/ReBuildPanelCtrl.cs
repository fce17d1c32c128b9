using UnityEngine;

public class ReBuildPanelCtrl : MonoBehaviour
{
    public ReBuildPanelManager ReBuildPanelmanager;

    public void Init()
    {
        ReBuildPanelmanager = this.gameObject.GetComponent<ReBuildPanelManager>();
    }

    public void Refresh(int BuildId, int ReBuildId, GameObject go)
    {
    }
}
