/*
 * Rebuilds the diary list from the guide table. Init finds the manager, Refresh clears the content
 * and adds one row for each guide step the player has passed, and Back hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 日记: one entry for each guide step the player has done.
/// </summary>
public class DiaryPanelCtrl : MonoBehaviour
{
    public DiaryPanelManager DiaryPanelmanager;

    public void Init()
    {
        DiaryPanelmanager = this.gameObject.GetComponent<DiaryPanelManager>();
    }

    public void Refresh()
    {
        Transform content = DiaryPanelmanager.DiaryPanelview.Content.transform;
        Tools.ClearChildren(content);
        foreach (Guide step in DataManager._Instance.guide)
        {
            // Steps at or past the current GuideId are skipped; with GuideId 4, only steps whose
            // ids are below 4, such as 1 to 3, are shown.
            if (step.Id >= UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
            {
                continue;
            }
            GameObject entry = Instantiate(DiaryPanelmanager.DiaryPanelview.ShowText, content);
            entry.name = "Diary" + step.Id;
            entry.AddComponent<DiaryItem>();
            entry.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(step.TiTX);
        }
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
