using UnityEngine;

public class StudyPanelCtrl : MonoBehaviour
{
    public StudyPanelManager StudyPanelmanager;
    public int NpcId;

    public void Init()
    {
        StudyPanelmanager = this.gameObject.GetComponent<StudyPanelManager>();
    }

    public void Refresh()
    {
    }
}
