/*
 * Rebuilds the inventory list from the player's bag stacks. It clears the old lines, then spawns
 * one ShowText line for each distinct item id, showing the item's name and the count that
 * Tools.NowPropNum gives for it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 清单: how many of each item the bag holds, over all its stacks.
/// </summary>
public class InventoryPanelCtrl : MonoBehaviour
{
    public InventoryPanelManager InventoryPanelmanager;

    public void Init()
    {
        InventoryPanelmanager = this.gameObject.GetComponent<InventoryPanelManager>();
    }

    public void Refresh()
    {
        Transform content = InventoryPanelmanager.InventoryPanelview.Content.transform;
        Tools.ClearChildren(content);
        List<int> listed = new List<int>();
        foreach (AcctonProp prop in UiManager._Instance.playerdata.AcctonProp)
        {
            // The list of ids already shown keeps an item that fills several stacks to one line;
            // for example, two stacks of id 5 give a single line.
            if (listed.Contains(prop.Id))
            {
                continue;
            }
            listed.Add(prop.Id);
            GameObject line = Instantiate(InventoryPanelmanager.InventoryPanelview.ShowText, content);
            line.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(Tools.PropName(prop.Id)) + " × " + Tools.NowPropNum(prop.Id);
        }
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
