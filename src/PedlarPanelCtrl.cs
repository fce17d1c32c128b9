using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 小贩: one slot for each of the trader's deals in the pedlar table; its PedlarItem buys or
/// sells.
/// </summary>
public class PedlarPanelCtrl : MonoBehaviour
{
    public PedlarPanelManager PedlarPanelmanager;
    public int NpcId;//小贩

    public void Init()
    {
        PedlarPanelmanager = this.gameObject.GetComponent<PedlarPanelManager>();
    }

    public void Refresh()
    {
        Transform content = PedlarPanelmanager.PedlarPanelview.Content.transform;
        Tools.ClearChildren(content);
        foreach (Pedlar deal in DataManager._Instance.pedlar)
        {
            if (deal.NpcId != NpcId)
            {
                continue;
            }
            GameObject slot = Instantiate(PedlarPanelmanager.PedlarPanelview.PedlarItem, content);
            slot.name = "PedlarItem" + deal.Id;
            PedlarItem item = slot.GetComponent<PedlarItem>();
            item.str = deal.Id;
            item.Type = deal.Type;
            item.PropId = deal.PropId;
            item.Number = deal.Number;
            item.Gold = deal.Gold;
            item.Init();
            slot.transform.Find("Prop").GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(deal.PropId));
            slot.transform.Find("Name").GetComponent<Text>().text = Tools.StrHin(Tools.PropName(deal.PropId)) + " × " + deal.Number;
            // Buying (types 1 and 2) takes the rebate; gold deals are types 1 and 3, the others
            // are paid in crystal.
            int price = deal.Type < 3 ? (int)(deal.Gold * UiManager._Instance.Rebate) : deal.Gold;
            slot.transform.Find("Price").GetComponent<Text>().text = price + Tools.StrHin(deal.Type == 1 || deal.Type == 3 ? 106 : 805);
        }
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
