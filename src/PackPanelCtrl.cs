using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Bag: its GridNumber slots and the items in them. Tapping an item shows it; tapping it again
/// while the storage box is open puts the stack into the box's first free slot.
/// </summary>
public class PackPanelCtrl : MonoBehaviour
{
    public PackPanelManager PackPanelmanager;
    //选中的格子加一, 0 没有选中
    public int Xuan;

    public void Init()
    {
        PackPanelmanager = this.gameObject.GetComponent<PackPanelManager>();
    }

    /// <summary>
    /// 刷新格子. The old slots go at the end of the frame, so the items are placed a moment later
    /// by RefreshTwo.
    /// </summary>
    public void Refresh()
    {
        omit();
        for (int j = 0; j < UiManager._Instance.playerdata.AcctonArchive[0].GridNumber; j++)
        {
            GameObject NewGo = Instantiate(PackPanelmanager.PackPanelview.Grid, PackPanelmanager.PackPanelview.Content.transform);
            NewGo.name = "Grid" + j;
            NewGo.tag = "Grid";
            NewGo.GetComponent<GridItem>().Id = j;
            NewGo.GetComponent<GridItem>().Type = 1;
        }
    }

    /// <summary>
    /// 刷新物品: each item in the slot its Num names.
    /// </summary>
    public void RefreshTwo()
    {
        OmitTwo();
        foreach (AcctonProp prop in UiManager._Instance.playerdata.AcctonProp)
        {
            GameObject NewGo = Instantiate(PackPanelmanager.PackPanelview.PackPanelItem, PackPanelmanager.PackPanelview.Content.transform.GetChild(prop.Num - 1));
            NewGo.tag = "PackItem";
            NewGo.transform.localPosition = Vector3.zero;
            NewGo.GetComponent<PackPanelItem>().str = prop.Id;
            NewGo.GetComponent<PackPanelItem>().Num = prop.Num - 1;
            NewGo.GetComponent<PackPanelItem>().Their = 1;
            NewGo.transform.Find("Quantity").GetComponent<Text>().text = prop.Quantity.ToString();
            NewGo.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(prop.Id));
        }
    }

    /// <summary>
    /// 取消选中: nothing selected, the details emptied.
    /// </summary>
    public void Cancel()
    {
        Xuan = 0;
        Transform show = PackPanelmanager.PackPanelview.Show.transform;
        show.Find("Icon").GetComponent<Image>().sprite = null;
        show.Find("Icon").GetComponent<Image>().color = Color.clear;
        show.Find("Name").GetComponent<Text>().text = null;
        show.Find("Type").GetComponent<Text>().text = null;
        show.Find("Show").GetComponent<Text>().text = Tools.StrHin(743);
    }

    /// <summary>
    /// Closing the bag closes the storage box shown beside it.
    /// </summary>
    public void Back()
    {
        UiManager._Instance.PackOpen = false;
        Cancel();
        OmitTwo();
        omit();
        if (UiManager._Instance.BoxOpen)
        {
            UiManager._Instance.BoxPanelManager.BoxPanelctrl.Back();
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 点击背包物品 in slot num (from 0): the first tap shows it, a second one with the box open
    /// puts it in the box.
    /// </summary>
    public void Select(int num)
    {
        if (Xuan == num + 1 && UiManager._Instance.BoxOpen)
        {
            PutIn(num + 1);
            return;
        }
        Cancel();
        AcctonProp prop = UiManager._Instance.playerdata.AcctonProp.Find(p => p.Num == num + 1);
        Prop row = prop == null ? null : DataManager._Instance.prop.Find(p => p.Id == prop.Id);
        if (row == null)
        {
            return;
        }
        Xuan = num + 1;
        Transform show = PackPanelmanager.PackPanelview.Show.transform;
        show.Find("Icon").GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(row.IconId);
        show.Find("Icon").GetComponent<Image>().color = Color.white;
        show.Find("Name").GetComponent<Text>().text = Tools.StrHin(row.NameTX);
        show.Find("Type").GetComponent<Text>().text = Tools.StrHin(row.TipsTX);
        show.Find("Show").GetComponent<Text>().text = Tools.StrHin(row.ShowTX);
    }

    /// <summary>
    /// 放入箱子: the bag's stack in slot num goes whole to the box's first free slot.
    /// </summary>
    private void PutIn(int num)
    {
        Architecture box = Box();
        AcctonProp prop = UiManager._Instance.playerdata.AcctonProp.Find(p => p.Num == num);
        int slot = 1;
        while (box.prop.Exists(p => p.Num == slot))
        {
            slot++;
        }
        if (slot > box.Grid)
        {
            Tools.HinPanel(Tools.StrHin(804));
            return;
        }
        UiManager._Instance.playerdata.AcctonProp.Remove(prop);
        prop.Num = slot;
        box.prop.Add(prop);
        Moved();
    }

    /// <summary>
    /// 取出: the box's stack in slot num goes to the bag when the bag has room for all of it.
    /// </summary>
    public void TakeOut(int num)
    {
        Architecture box = Box();
        AcctonProp prop = box.prop.Find(p => p.Num == num);
        if (!Tools.PutPackPropNum(prop.Id, prop.Quantity))
        {
            Tools.HinPanel(Tools.StrHin(673));
            return;
        }
        box.prop.Remove(prop);
        Tools.PlayerGatherTWO(prop.Id, prop.Quantity);
        UiManager._Instance.BoxPanelManager.BoxPanelctrl.BoxDeselect();
        Moved();
    }

    private void Moved()
    {
        Cancel();
        RefreshTwo();
        UiManager._Instance.BoxPanelManager.BoxPanelctrl.RefreshTwo();
        UiManager._Instance.MainPanelManager.MainPanelctrl.PackFull();
    }

    /// <summary>
    /// The open box's record: its building id and the place of the box the player faces.
    /// </summary>
    private Architecture Box()
    {
        return Tools.PlayerBuilding(UiManager._Instance.BoxPanelManager.BoxPanelctrl.str, UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition);
    }

    //格子清空
    public void omit()
    {
        Tools.ClearChildren(PackPanelmanager.PackPanelview.Content.transform);
    }

    //物品清空
    public void OmitTwo()
    {
        for (int i = 0; i < PackPanelmanager.PackPanelview.Content.transform.childCount; i++)
        {
            Transform grid = PackPanelmanager.PackPanelview.Content.transform.GetChild(i);
            for (int j = 0; j < grid.childCount; j++)
            {
                Destroy(grid.GetChild(j).gameObject);
            }
        }
    }
}
