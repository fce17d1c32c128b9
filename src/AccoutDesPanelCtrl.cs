/*
 * Fills the account panel from the player's first Archive and the weapon table. Init must run
 * first to find the sibling manager. Refresh then writes the name, level and weapon name into the
 * view's texts, and Back hides the panel.
 */
using UnityEngine;

/// <summary>
/// 账户说明: the player's name, level and the weapon worn.
/// </summary>
public class AccoutDesPanelCtrl : MonoBehaviour
{
    public AccoutDesPanelManager AccoutDesPanelmanager;

    public void Init()
    {
        AccoutDesPanelmanager = this.gameObject.GetComponent<AccoutDesPanelManager>();
    }

    public void Refresh()
    {
        Archive a = UiManager._Instance.playerdata.AcctonArchive[0];
        // A weapon id with no row in the table leaves the weapon text empty instead of failing.
        Weapon weapon = DataManager._Instance.weapon.Find(w => w.Id == a.Weapon);
        AccoutDesPanelmanager.AccoutDesPanelview.Title.text = a.PlayerName;
        AccoutDesPanelmanager.AccoutDesPanelview.Lv.text = Tools.StrHin(33) + " " + a.LV;
        AccoutDesPanelmanager.AccoutDesPanelview.Weapon.text = weapon == null ? "" : Tools.StrHin(weapon.NameTX);
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
