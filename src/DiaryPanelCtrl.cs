using UnityEngine;

public class DiaryPanelCtrl : MonoBehaviour
{
    public DiaryPanelManager DiaryPanelmanager;

    public void Init()
    {
        DiaryPanelmanager = this.gameObject.GetComponent<DiaryPanelManager>();
    }

    public void Refresh()
    {
    }
}
