using UnityEngine;
using UnityEngine.UI;

public class DiaryPanelView : MonoBehaviour
{
    public DiaryPanelManager DiaryPanelmanager;

    public void Init()
    {
        DiaryPanelmanager = this.gameObject.GetComponent<DiaryPanelManager>();
    }
}
