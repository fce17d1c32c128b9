/*
 * Builds the tab row from DataManager's abitype table, then lists the talents of the current type,
 * pairing each talent row with the player's TalentData by id. Both lists are emptied and rebuilt
 * on every call. Refresh reads the view's fields, so it must run after TalentPanelManager.Init.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 天赋: the kinds of talent (ability types) as tabs; a tab lists its talents with the player's
/// level in each.
/// </summary>
public class TalentPanelCtrl : MonoBehaviour
{
    public TalentPanelManager TalentPanelmanager;
    public int NowType;//当前种类

    public void Init()
    {
        TalentPanelmanager = this.gameObject.GetComponent<TalentPanelManager>();
    }

    public void Refresh()
    {
        Transform tabs = TalentPanelmanager.TalentPanelview.TypeContent.transform;
        // Destroy waits until the end of the frame, so childCount stays the same during this loop,
        // and the old tabs sit beside the new ones until then.
        Tools.ClearChildren(tabs);
        foreach (AbiType type in DataManager._Instance.abitype)
        {
            GameObject tab = Instantiate(TalentPanelmanager.TalentPanelview.TalentItem, tabs);
            tab.name = "Type" + type.Id;
            tab.GetComponent<TalentItem>().ID = type.Id;
            tab.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(type.NameTX);
            // NowType 0 means no tab has been chosen yet, so the first type listed becomes
            // current; a type already chosen survives later Refresh calls.
            if (NowType == 0)
            {
                NowType = type.Id;
            }
        }
        RefreshTalent(NowType);
    }

    public void RefreshTalent(int type)
    {
        Transform content = TalentPanelmanager.TalentPanelview.Content.transform;
        Tools.ClearChildren(content);
        foreach (Talent talent in DataManager._Instance.talent)
        {
            if (talent.Type != type)
            {
                continue;
            }
            // Find gives null when the player has no level in this talent, and the line then shows
            // level 0.
            TalentData level = UiManager._Instance.playerdata.Talentdata.Find(t => t.ID == talent.Id);
            GameObject line = Instantiate(TalentPanelmanager.TalentPanelview.ShowText, content);
            line.name = "Talent" + talent.Id;
            line.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(talent.NameTX) + " " + Tools.StrHin(33) + (level == null ? 0 : level.Lv);
        }
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
