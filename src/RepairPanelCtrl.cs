/*
 * Lists the player's weapons (type 1) and tools (type 2) as repair entries and mends the chosen
 * one. Id, Type, Dp, MaxDp and IconId describe the chosen gear, te 1 marks that a choice is made,
 * and RefreshTwo shows them in Detail. Repair takes one gold per missing point from the first
 * archive, sets the gear's Dp to MaxDp, then redraws this panel and the main panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 修理: the weapons (Type 1) and tools (Type 2) that wear; the chosen one (te 1) is mended to
/// full for one gold a point.
/// </summary>
public class RepairPanelCtrl : MonoBehaviour
{
    public RepairPanelManager RepairPanelmanager;
    public int Id;
    public int Type;
    public int Dp;
    public int MaxDp;
    public int IconId;
    public int te;//1 选中

    public void Init()
    {
        RepairPanelmanager = this.gameObject.GetComponent<RepairPanelManager>();
    }

    public void Refresh()
    {
        // Clearing te makes Repair do nothing until te is set to 1 again.
        te = 0;
        RepairPanelmanager.RepairPanelview.Detail.SetActive(false);
        Transform content = RepairPanelmanager.RepairPanelview.Content.transform;
        Tools.ClearChildren(content);
        foreach (AcctonWeapon w in UiManager._Instance.playerdata.AcctonWeapon)
        {
            Weapon row = DataManager._Instance.weapon.Find(r => r.Id == w.Id);
            Add(1, w.Id, w.Dp, w.MaxDp, row == null ? 0 : row.IconId);
        }
        foreach (AcctonTool t in UiManager._Instance.playerdata.AcctonTool)
        {
            Tool row = DataManager._Instance.tool.Find(r => r.Id == t.Id);
            Add(2, t.Id, t.Dp, t.MaxDp, row == null ? 0 : row.IconId);
        }
    }

    private void Add(int type, int id, int dp, int maxDp, int icon)
    {
        // Gear whose maximum is zero or less gets no entry.
        if (maxDp <= 0)
        {
            return;
        }
        GameObject entry = Instantiate(RepairPanelmanager.RepairPanelview.RepairItem, RepairPanelmanager.RepairPanelview.Content.transform);
        // Type and id in the name keep a weapon and a tool with the same id apart, e.g. Repair1_5
        // and Repair2_5.
        entry.name = "Repair" + type + "_" + id;
        RepairItem item = entry.GetComponent<RepairItem>();
        item.Id = id;
        item.Type = type;
        item.Dp = dp;
        item.MaxDp = maxDp;
        item.IconId = icon;
        entry.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(icon);
        entry.transform.Find("Text").GetComponent<Text>().text = dp + "/" + maxDp;
    }

    /// <summary>
    /// Shows the chosen gear's details.
    /// </summary>
    public void BackTwo()
    {
        RepairPanelmanager.RepairPanelview.Detail.SetActive(true);
    }

    public void RefreshTwo()
    {
        RepairPanelmanager.RepairPanelview.Icon.sprite = Tools.PlayerAccoutIcon(IconId);
        RepairPanelmanager.RepairPanelview.Dp.text = Dp + "/" + MaxDp;
    }

    public void Repair()
    {
        // Cost is one gold per missing point: Dp 30 of MaxDp 50 costs 20; full gear costs 0 and
        // returns.
        int cost = MaxDp - Dp;
        if (te != 1 || cost <= 0)
        {
            return;
        }
        // Gold is checked and spent on the first archive only.
        Archive a = UiManager._Instance.playerdata.AcctonArchive[0];
        if (a.Gold < cost)
        {
            Tools.HinPanel(Tools.StrHin(536));
            return;
        }
        a.Gold -= cost;
        if (Type == 1)
        {
            UiManager._Instance.playerdata.AcctonWeapon.Find(w => w.Id == Id).Dp = MaxDp;
        }
        else
        {
            UiManager._Instance.playerdata.AcctonTool.Find(t => t.Id == Id).Dp = MaxDp;
        }
        Dp = MaxDp;
        // Refresh clears te and hides Detail, so the selection is restored and Detail shown and
        // redrawn right after.
        Refresh();
        te = 1;
        BackTwo();
        RefreshTwo();
        UiManager._Instance.MainPanelManager.MainPanelctrl.Refresh();
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
