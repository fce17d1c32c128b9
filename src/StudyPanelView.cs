using UnityEngine;
using UnityEngine.UI;

public class StudyPanelView : MonoBehaviour
{
    public StudyPanelManager StudyPanelmanager;

    public void Init()
    {
        StudyPanelmanager = this.gameObject.GetComponent<StudyPanelManager>();
    }
}
