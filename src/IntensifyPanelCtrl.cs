/*
 * EquipRefresh takes the weapon id from the first archive and finds both its static weapon row and
 * the player's owned record. It then writes the weapon's name and level into the view's title.
 * Repair opens the repair panel and refreshes it, and Back hides this panel.
 */
using UnityEngine;

/// <summary>
/// 强化: the smithy names the weapon worn and its level, and mends worn gear.
/// </summary>
public class IntensifyPanelCtrl : MonoBehaviour
{
    public IntensifyPanelManager IntensifyPanelmanager;

    public void Init()
    {
        IntensifyPanelmanager = this.gameObject.GetComponent<IntensifyPanelManager>();
    }

    public void EquipRefresh()
    {
        Data data = UiManager._Instance.playerdata;
        Weapon weapon = DataManager._Instance.weapon.Find(w => w.Id == data.AcctonArchive[0].Weapon);
        AcctonWeapon worn = data.AcctonWeapon.Find(w => w.Id == data.AcctonArchive[0].Weapon);
        // For example, a missing owned record or a level of 0 shows level 1, and an unknown weapon
        // id leaves the title empty.
        IntensifyPanelmanager.IntensifyPanelview.Title.text = weapon == null ? "" : Tools.StrHin(weapon.NameTX) + " " + Tools.StrHin(33) + Mathf.Max(1, worn == null ? 1 : worn.Lv);
    }

    /// <summary>
    /// 修理
    /// </summary>
    public void Repair()
    {
        UiManager._Instance.InitRepairPanel();
        UiManager._Instance.RepairPanelManager.RepairPanelctrl.Refresh();
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
