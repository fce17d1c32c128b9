/*
 * Shows the name of the farm plot held in Farm, found by its ObjectControlManager's Id in the farm
 * table; Back hides the panel.
 */
using UnityEngine;

/// <summary>
/// 农田: names the farm plot the player faces.
/// </summary>
public class FarmPanelCtrl : MonoBehaviour
{
    public FarmPanelManager FarmPanelmanager;
    public GameObject Farm;//农田

    public void Init()
    {
        FarmPanelmanager = this.gameObject.GetComponent<FarmPanelManager>();
    }

    public void Refresh()
    {
        // A plot with no row in the table passes text id 0 to StrHin.
        FarmPanelmanager.FarmPanelview.Title.text = Tools.StrHin(DataManager._Instance.farm.Find(f => f.Id == Farm.GetComponent<ObjectControlManager>().Id)?.NameTX ?? 0);
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
