/*
 * Rebuilds the equipment list from the player's data. Refresh clears the content, then walks the
 * weapon, suit and back records in that order, looks up each one's table row for its icon and name
 * text, and hands it to Add with the id worn in that slot. Add instantiates and fills one
 * EquipItem per record. Back only hides the panel, so the next Refresh starts again from an empty
 * list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 装备: one EquipItem for each weapon, suit and back item the player has met (State 2 owned);
/// the one worn is marked and cannot be chosen again.
/// </summary>
public class EquipPanelCtrl : MonoBehaviour
{
    public EquipPanelManager EquipPanelmanager;

    public void Init()
    {
        EquipPanelmanager = this.gameObject.GetComponent<EquipPanelManager>();
    }

    public void Refresh()
    {
        Transform content = EquipPanelmanager.EquipPanelview.Content.transform;
        Tools.ClearChildren(content);
        Data data = UiManager._Instance.playerdata;
        // Worn ids come from the first archive entry alone, so the list must hold at least one
        // entry.
        Archive a = data.AcctonArchive[0];
        foreach (AcctonWeapon w in data.AcctonWeapon)
        {
            Weapon row = DataManager._Instance.weapon.Find(r => r.Id == w.Id);
            // A record with no table row still gets an entry, with icon and name text 0.
            Add(1, w.Id, w.State, w.Lv, a.Weapon, row == null ? 0 : row.IconId, row == null ? 0 : row.NameTX);
        }
        foreach (AcctonSuit s in data.AcctonSuit)
        {
            Suit row = DataManager._Instance.suit.Find(r => r.Id == s.Id);
            Add(2, s.Id, s.State, 1, a.Clothing, row == null ? 0 : row.IconId, row == null ? 0 : row.NameTX);
        }
        foreach (AcctonBack b in data.AcctonBack)
        {
            Back row = DataManager._Instance.back.Find(r => r.Id == b.Id);
            Add(3, b.Id, b.State, 1, a.Back, row == null ? 0 : row.IconId, row == null ? 0 : row.NameTX);
        }
    }

    /// <summary>
    /// An entry of slot str (1 weapon, 2 clothing, 3 back); type 1 marks the one worn.
    /// </summary>
    private void Add(int str, int id, int sta, int lv, int worn, int icon, int name)
    {
        GameObject entry = Instantiate(EquipPanelmanager.EquipPanelview.EquipItem, EquipPanelmanager.EquipPanelview.Content.transform);
        entry.name = "Equip" + str + "_" + id;
        EquipItem item = entry.GetComponent<EquipItem>();
        item.id = id;
        item.str = str;
        // Worn is matched by id within the slot: weapon id 3 with a.Weapon 3 gives type 1.
        item.type = id == worn ? 1 : 0;
        item.sta = sta;
        // Suits and back items pass level 1, and a weapon level below 1 is also shown as 1.
        item.Lv = Mathf.Max(1, lv);
        entry.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(icon);
        entry.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(name);
        entry.transform.Find("Worn").gameObject.SetActive(id == worn);
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
