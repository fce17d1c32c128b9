/*
 * Drives a storage-box panel: it lays out one slot cell per opened grid of a placed building,
 * fills those cells with item objects, tracks a single selected slot and shows its details, and
 * can merge and compact the stored stacks. The building is found by the id in str together with
 * the local position of the parent of the player's current tile, and each method that reads stored
 * items repeats that lookup over the player's building list. Refresh builds the cells and
 * RefreshTwo puts items into them by slot number, so the cells have to exist first. Xuan and
 * NowBoxNum are the shared selection and cell-count state, and Back undoes all of this and closes
 * the panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class BoxPanelCtrl : MonoBehaviour
{
    /// <summary>
    /// Panel manager whose view supplies the Content container, the cell and item prefabs and the
    /// detail area named Show; nearly every method dereferences it.
    /// </summary>
    public BoxPanelManager BoxPanelmanager;
    public int Number;
    //选中索引
    public int Xuan = 0;
    public int Type = 0;
    //建筑ID
    public int str = 0;
    ///已开格子数量
    public int NowBoxNum = 0;

    /// <summary>
    /// 初始化ctrl参数
    /// </summary>
    public void Init()
    {
        // Caches the manager from the same GameObject; the other methods read BoxPanelmanager, so
        // it has to be set before any of them runs.
        BoxPanelmanager = gameObject.GetComponent<BoxPanelManager>();
    }

    public void Back()
    {
        UiManager._Instance.BoxOpen = false;
        BoxPanelmanager.BoxPanelview.BoxImage.gameObject.SetActive(false);        
        // Deselecting runs before any cell is destroyed, because it reaches into cell Xuan - 1 to
        // hide the highlight.
        BoxDeselect();
        Xuan = 0;
        str = 0;
        // Item objects are cleared before the cells that hold them, then the cells themselves.
        OmitTwo();
        omit();
        // If the pack panel is open alongside, it is closed as well so both panels shut together.
        if (UiManager._Instance.PackOpen)
        {
            UiManager._Instance.PackPanelManager.PackPanelctrl.Back();
            UiManager._Instance.PackOpen = false;
        }
        gameObject.SetActive(false);
    }

    //刷新界面显示
    public void RefreshTwo()
    {
        // Old item objects are removed first so repeated refreshes do not stack duplicates; the
        // cells themselves are kept.
        OmitTwo();

        for (int i = 0; i < UiManager._Instance.playerdata.PlayerArchitecture.Count; i++)
        {
            // The box is found by building id together with the exact local position of the parent
            // of the player's current tile, so two buildings with the same id at different places
            // keep separate storage. The position check uses exact float equality.
            if (UiManager._Instance.playerdata.PlayerArchitecture[i].ID == str &&
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition.x == UiManager._Instance.playerdata.PlayerArchitecture[i].x 
                && UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition.y == UiManager._Instance.playerdata.PlayerArchitecture[i].y 
               && UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition.z == UiManager._Instance.playerdata.PlayerArchitecture[i].z)
            {
                for (int j = 0; j < UiManager._Instance.playerdata.PlayerArchitecture[i].prop.Count; j++)
                {
                    // prop.Num is a one-based slot number, so the item is parented under cell Num
                    // - 1; for example, Num 3 goes into GetChild(2), the third cell built by
                    // Refresh.
                    GameObject NewGo = Instantiate(BoxPanelmanager.BoxPanelview.PackPanelItem, BoxPanelmanager.BoxPanelview.Content.transform.GetChild(UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Num - 1).transform);
                    NewGo.tag = "BoxItem";
                    NewGo.transform.localPosition = Vector3.zero;
                    NewGo.GetComponent<PackPanelItem>().str = UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Id;
                    // The item component keeps the zero-based cell index, unlike the stored
                    // one-based Num. Their is set to 2, the same value Refresh gives GridItem.Type
                    // for these cells.
                    NewGo.GetComponent<PackPanelItem>().Num = UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Num - 1;
                    NewGo.GetComponent<PackPanelItem>().Their = 2;
                    NewGo.GetComponent<PackPanelItem>().BuildID = str;
                    NewGo.transform.Find("Quantity").GetComponent<Text>().text = UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Quantity.ToString();
                    Icon(UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j], NewGo);


                }
                // Only the first matching building is used.
                return;
            }
        }
    }
    //选中状态清算
    public void BoxDeselect()
    {
        // Nothing happens when no slot is selected. Otherwise the highlight named Image on the
        // item in cell Xuan - 1 is hidden, and Show is blanked and given the StrHin(743) text, the
        // same reset that ExpurgatePlayer and Tidy use.
        if (Xuan > 0)
        {
            BoxPanelmanager.BoxPanelview.Content.transform.GetChild(Xuan - 1).GetChild(0).transform.Find("Image").gameObject.SetActive(false);
            Xuan = 0;
            BoxPanelmanager.BoxPanelview.Show.transform.Find("Icon").GetComponent<Image>().sprite = null;
            BoxPanelmanager.BoxPanelview.Show.transform.Find("Icon").GetComponent<Image>().color = Color.clear;
            BoxPanelmanager.BoxPanelview.Show.transform.Find("Name").GetComponent<Text>().text = null;
            BoxPanelmanager.BoxPanelview.Show.transform.Find("Type").GetComponent<Text>().text = null;
            BoxPanelmanager.BoxPanelview.Show.transform.Find("Show").GetComponent<Text>().text = Tools.StrHin(743);

        }
    }
    //生成（更新）道具Icon
    public void Icon(AcctonProp prop, GameObject go)
    {

        // Linear search of the prop table by id; if the id is missing, the target's sprite is left
        // unchanged.
        for (int i = 0; i < DataManager._Instance.prop.Count; i++)
        {
            if (DataManager._Instance.prop[i].Id == prop.Id)
            {
                //生成Icon
                go.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[i].IconId);
                return;
            }
        }


    }

    //刷新格子状态
    public void Refresh()
    {
        // All cells are destroyed, taking their items with them, before new ones are built.
        omit();

        for (int i = 0; i < UiManager._Instance.playerdata.PlayerArchitecture.Count; i++)
        {
            if (UiManager._Instance.playerdata.PlayerArchitecture[i].ID == str &&
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition.x == UiManager._Instance.playerdata.PlayerArchitecture[i].x
                && UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition.y == UiManager._Instance.playerdata.PlayerArchitecture[i].y
                && UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition.z == UiManager._Instance.playerdata.PlayerArchitecture[i].z)
            {
                // NowBoxNum records the cell count, so that ExpurgatePlayer loops over exactly
                // these cells.
                NowBoxNum = UiManager._Instance.playerdata.PlayerArchitecture[i].Grid;
                for (int j = 0; j < UiManager._Instance.playerdata.PlayerArchitecture[i].Grid; j++)
                {
                    GameObject NewGo = Instantiate(BoxPanelmanager.BoxPanelview.Grid, BoxPanelmanager.BoxPanelview.Content.transform);
                    // Cell j gets the name Grid j and GridItem.Id j, the zero-based index that
                    // matches the Num - 1 placement in RefreshTwo.
                    NewGo.name = "Grid" + j;
                    NewGo.transform.name = "Grid" + j;
                    NewGo.tag = "Grid";
                    NewGo.transform.GetComponent<GridItem>().Id = j;
                    NewGo.transform.GetComponent<GridItem>().Type = 2;

                }
                return;
            }
        }
    }
    //格子内容清空
    public void omit()
    {
        // Destroys every child of Content, cells and their items alike.
        for (int i = 0; i < BoxPanelmanager.BoxPanelview.Content.transform.childCount; i++)
        {
            Destroy(BoxPanelmanager.BoxPanelview.Content.transform.GetChild(i).gameObject);
        }
    }
    //道具内容清空
    public void OmitTwo()
    {
        //清除道具格子
        for (int i = 0; i < BoxPanelmanager.BoxPanelview.Content.transform.childCount; i++)
        {
            // Only the first child of each occupied cell is destroyed; empty cells are left alone.
            if (BoxPanelmanager.BoxPanelview.Content.transform.GetChild(i).childCount > 0)
            {
                Destroy(BoxPanelmanager.BoxPanelview.Content.transform.GetChild(i).GetChild(0).gameObject);
            }
        }
        UiManager._Instance.BoxPanelManager.BoxPanelview.BoxImage.gameObject.SetActive(false);

    }
    //不同格子的显示
    public void ExpurgatePlayer(int strid)
    {
        // strid is the zero-based cell index. Clicking the selected cell again turns it off, and
        // clicking another cell moves the selection there because every other cell's highlight is
        // hidden. Example: strid 2 with its highlight off turns it on and sets Xuan to 3.
        for (int i = 0; i < NowBoxNum; i++)
        {
            if (i == strid)
            {
                if (!BoxPanelmanager.BoxPanelview.Content.transform.GetChild(i).GetChild(0).transform.Find("Image").gameObject.activeSelf)
                {
                    BoxPanelmanager.BoxPanelview.Content.transform.GetChild(i).GetChild(0).transform.Find("Image").gameObject.SetActive(true);
                    Xuan = i + 1;
                }
                else
                {
                    BoxPanelmanager.BoxPanelview.Content.transform.GetChild(i).GetChild(0).transform.Find("Image").gameObject.SetActive(false);
                    Xuan = 0;
                }

            }
            else
            {
                // Empty cells are skipped, as they have no item to carry a highlight.
                if (BoxPanelmanager.BoxPanelview.Content.transform.GetChild(i).childCount > 0)
                {
                    BoxPanelmanager.BoxPanelview.Content.transform.GetChild(i).GetChild(0).transform.Find("Image").gameObject.SetActive(false);
                }
            }
        }
        // With a selection, the stored item whose Num equals Xuan is looked up in the prop table,
        // and its icon, name, tips and description fill Show; for example, Xuan 3 finds the item
        // that RefreshTwo placed into cell 2.
        if (Xuan > 0)
        {

            for (int i = 0; i < UiManager._Instance.playerdata.PlayerArchitecture.Count; i++)
            {
                if (UiManager._Instance.playerdata.PlayerArchitecture[i].ID == str &&
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition.x == UiManager._Instance.playerdata.PlayerArchitecture[i].x
                && UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition.y == UiManager._Instance.playerdata.PlayerArchitecture[i].y
                && UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition.z == UiManager._Instance.playerdata.PlayerArchitecture[i].z)
                {
                    for (int j = 0; j < UiManager._Instance.playerdata.PlayerArchitecture[i].prop.Count; j++)
                    {
                        if (UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Num == Xuan)
                        {
                            for (int k = 0; k < DataManager._Instance.prop.Count; k++)
                            {
                                if (UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Id == DataManager._Instance.prop[k].Id)
                                {
                                    //生成Icon
                                    BoxPanelmanager.BoxPanelview.Show.transform.Find("Icon").GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[k].IconId);
                                    BoxPanelmanager.BoxPanelview.Show.transform.Find("Icon").GetComponent<Image>().color = Color.white;
                                    BoxPanelmanager.BoxPanelview.Show.transform.Find("Name").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[k].NameTX);
                                    BoxPanelmanager.BoxPanelview.Show.transform.Find("Type").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[k].TipsTX);
                                    BoxPanelmanager.BoxPanelview.Show.transform.Find("Show").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[k].ShowTX);
                                    return;
                                }
                            }
                            return;
                        }
                    }
                    return;
                }
            }
            // If the building, the item or its table entry isn't found, Show keeps whatever it
            // displayed before.
            return;
        }
        // No selection is left, so Show returns to its empty state.
        BoxPanelmanager.BoxPanelview.Show.transform.Find("Icon").GetComponent<Image>().sprite = null;
        BoxPanelmanager.BoxPanelview.Show.transform.Find("Icon").GetComponent<Image>().color = Color.clear;
        BoxPanelmanager.BoxPanelview.Show.transform.Find("Name").GetComponent<Text>().text = null;
        BoxPanelmanager.BoxPanelview.Show.transform.Find("Type").GetComponent<Text>().text = null;
        BoxPanelmanager.BoxPanelview.Show.transform.Find("Show").GetComponent<Text>().text = Tools.StrHin(743);
    }

    /// <summary>
    /// 整理
    /// </summary>
    public void Tidy()
    {
        //清空选中状态
        if (Xuan > 0)
        {
            // Only Show and Xuan are reset here; the highlight disappears with the item objects
            // that RefreshTwo destroys and rebuilds at the end.
            BoxPanelmanager.BoxPanelview.Show.transform.Find("Icon").GetComponent<Image>().sprite = null;
            BoxPanelmanager.BoxPanelview.Show.transform.Find("Icon").GetComponent<Image>().color = Color.clear;
            BoxPanelmanager.BoxPanelview.Show.transform.Find("Name").GetComponent<Text>().text = null;
            BoxPanelmanager.BoxPanelview.Show.transform.Find("Type").GetComponent<Text>().text = null;
            BoxPanelmanager.BoxPanelview.Show.transform.Find("Show").GetComponent<Text>().text = Tools.StrHin(743);
            Xuan = 0;

        }        
        for (int i = 0; i < UiManager._Instance.playerdata.PlayerArchitecture.Count; i++)
        {
            if (UiManager._Instance.playerdata.PlayerArchitecture[i].ID == str &&
UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition.x == UiManager._Instance.playerdata.PlayerArchitecture[i].x
&& UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition.y == UiManager._Instance.playerdata.PlayerArchitecture[i].y
&& UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.parent.localPosition.z == UiManager._Instance.playerdata.PlayerArchitecture[i].z)
            {
                //合并堆叠
                int a = 0;
                // a counts the stacks that merging empties, so the removal loop below knows how
                // many entries to drop.
                for (int j = 0; j < UiManager._Instance.playerdata.PlayerArchitecture[i].prop.Count; j++)
                {
                    //该道具的上限
                    int FortyEighth = 0;
                    for (int k = 0; k < DataManager._Instance.prop.Count; k++)
                    {
                        if (DataManager._Instance.prop[k].Id == UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Id)
                        {
                            // The stack cap is the item's own MaxQTY plus the pile bonus from the
                            // first AcctonArchive entry; an id missing from the table leaves the
                            // cap at 0, so that stack never merges.
                            FortyEighth = DataManager._Instance.prop[k].MaxQTY + UiManager._Instance.playerdata.AcctonArchive[0].MaxPile;
                            break;
                        }
                    }

                    // Only partly filled stacks take part: full and empty ones are skipped.
                    if (UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Quantity < FortyEighth && UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Quantity > 0)
                    {
                        // Later stacks with the same id are poured into stack j. Example with cap
                        // 20: j 5 and k 4 give j 9 and k 0, a grows by one, and the scan
                        // continues; j 15 and k 8 give j 20 and k 3, and the scan stops because j
                        // is full.
                        for (int k = j + 1; k < UiManager._Instance.playerdata.PlayerArchitecture[i].prop.Count; k++)
                        {
                            if (UiManager._Instance.playerdata.PlayerArchitecture[i].prop[k].Id == UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Id && UiManager._Instance.playerdata.PlayerArchitecture[i].prop[k].Quantity < FortyEighth && UiManager._Instance.playerdata.PlayerArchitecture[i].prop[k].Quantity > 0)
                            {
                                // This local str shadows the building-id field and holds the
                                // combined quantity.
                                int str = UiManager._Instance.playerdata.PlayerArchitecture[i].prop[k].Quantity + UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Quantity;
                                if (str > FortyEighth)
                                {
                                    UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Quantity = FortyEighth;
                                    UiManager._Instance.playerdata.PlayerArchitecture[i].prop[k].Quantity = str - FortyEighth;
                                    break;
                                }
                                else
                                {
                                    UiManager._Instance.playerdata.PlayerArchitecture[i].prop[j].Quantity = str;
                                    UiManager._Instance.playerdata.PlayerArchitecture[i].prop[k].Quantity = 0;
                                    a++;
                                }

                            }
                        }
                    }
                }

                // Each pass removes the first zero-quantity entry and then breaks, so the removal
                // never shifts indices under a running scan; a passes drop a entries.
                for (int j = 0; j < a; j++)
                {
                    for (int k = 0; k < UiManager._Instance.playerdata.PlayerArchitecture[i].prop.Count; k++)
                    {
                        if (UiManager._Instance.playerdata.PlayerArchitecture[i].prop[k].Quantity == 0)
                        {
                            UiManager._Instance.playerdata.PlayerArchitecture[i].prop.Remove(UiManager._Instance.playerdata.PlayerArchitecture[i].prop[k]);
                            break;
                        }
                    }
                }
                //道具排序
                for (int j = 0; j < UiManager._Instance.playerdata.PlayerArchitecture[i].prop.Count; j++)
                {
                    // Slot numbers are compacted. For each k from 1 to the item count, if no entry
                    // has Num k, the first entry in list order with a larger Num moves to k.
                    // Example: Nums 1, 3, 5 become 1, 2, 3, while list order 5, 3, 1 becomes 2, 3,
                    // 1. With distinct Nums, the slots end up as 1 through the count with no gaps.
                    int k = j + 1;
                    // Here str is a local flag for whether slot k is taken, again shadowing the
                    // field.
                    bool str = false;
                    for (int q = 0; q < UiManager._Instance.playerdata.PlayerArchitecture[i].prop.Count; q++)
                    {
                        if (UiManager._Instance.playerdata.PlayerArchitecture[i].prop[q].Num == k)
                        {
                            str = true;
                            break;
                        }
                    }
                    if (!str)
                    {
                        for (int q = 0; q < UiManager._Instance.playerdata.PlayerArchitecture[i].prop.Count; q++)
                        {
                            if (UiManager._Instance.playerdata.PlayerArchitecture[i].prop[q].Num > k)
                            {
                                UiManager._Instance.playerdata.PlayerArchitecture[i].prop[q].Num = k;
                                break;
                            }
                        }
                    }


                }
                // Only the first matching building is tidied.
                break;
            }
        }

        // The item objects are rebuilt from the changed data. The cells are left as they are,
        // since merging does not change Grid.
        UiManager._Instance.BoxPanelManager.BoxPanelctrl.RefreshTwo();
    }
}
