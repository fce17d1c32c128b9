/*
 * Drives the familiar panel. Init must run first so the manager is set. Refresh names the world
 * NPC given by NpcID and lists every bag stack as an item that can be tapped. ConProp then records
 * the tapped stack's id and quantity and shows them on the choice line.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 使魔: names the familiar and lists the bag's stacks; a tapped stack is the chosen one.
/// </summary>
public class EntPanelCtrl : MonoBehaviour
{
    public EntPanelManager EntPanelmanager;
    public GameObject Npc;//使魔
    /// <summary>
    /// Set by the caller before Refresh; an id missing from the worldnpc table gives an empty
    /// title.
    /// </summary>
    public int NpcID;
    public int Prop;//选中的物品
    public int PropN;

    public void Init()
    {
        EntPanelmanager = this.gameObject.GetComponent<EntPanelManager>();
    }

    public void Refresh()
    {
        WorldNpc npc = DataManager._Instance.worldnpc.Find(w => w.Id == NpcID);
        EntPanelmanager.EntPanelview.Title.text = npc == null ? "" : Tools.StrHin(npc.NameTX);
        // The choice line is cleared on each refresh, though Prop and PropN keep their last
        // values.
        EntPanelmanager.EntPanelview.Choose.text = "";
        Transform content = EntPanelmanager.EntPanelview.Content.transform;
        Tools.ClearChildren(content);
        foreach (AcctonProp stack in UiManager._Instance.playerdata.AcctonProp)
        {
            GameObject item = Instantiate(EntPanelmanager.EntPanelview.EntItem, content);
            // Rows are named by slot, so the stack in slot 3 becomes EntItem3.
            item.name = "EntItem" + stack.Num;
            item.GetComponent<EntItem>().Prop = stack.Id;
            item.GetComponent<EntItem>().PropN = stack.Quantity;
            item.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(stack.Id));
            item.transform.Find("Text").GetComponent<Text>().text = stack.Quantity.ToString();
        }
    }

    /// <summary>
    /// 选择物品
    /// </summary>
    public void ConProp(int Prop, int PropN)
    {
        this.Prop = Prop;
        this.PropN = PropN;
        EntPanelmanager.EntPanelview.Choose.text = Tools.StrHin(Tools.PropName(Prop)) + " × " + PropN;
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
