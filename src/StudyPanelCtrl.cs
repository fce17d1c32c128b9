/*
 * Titles the study view with the name text of the study row whose Id equals NpcId; Back hides the
 * panel.
 */
using UnityEngine;

/// <summary>
/// 研学: names what the player may study here.
/// </summary>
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
        // With no matching row, the name id falls back to 0 and that text is shown.
        StudyPanelmanager.StudyPanelview.Title.text = Tools.StrHin(DataManager._Instance.study.Find(s => s.Id == NpcId)?.NameTX ?? 0);
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
