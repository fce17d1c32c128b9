/*
 * Shows the shrine god's name and hides the panel on back.
 */
using UnityEngine;

/// <summary>
/// 祈神: names the god of the shrine.
/// </summary>
public class PrayPanelCtrl : MonoBehaviour
{
    public PrayPanelManager PrayPanelmanager;
    public int NpcID;

    public void Init()
    {
        PrayPanelmanager = this.gameObject.GetComponent<PrayPanelManager>();
    }

    public void Refresh()
    {
        // When no praygods row has an Id equal to NpcID, text id 0 goes to StrHin.
        PrayPanelmanager.PrayPanelview.Title.text = Tools.StrHin(DataManager._Instance.praygods.Find(p => p.Id == NpcID)?.NameTX ?? 0);
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
