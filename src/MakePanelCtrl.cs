using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 制造: a workshop's recipes (the unlocked books of its Type), how many to make, producing
/// (materials and power taken, the building's record set making until its time is up), the
/// countdown, and collecting the goods when done. Times are UTC seconds.
/// </summary>
public class MakePanelCtrl : MonoBehaviour
{
    public MakePanelManager MakePanelmanager;
    public int Type;//工坊能做的配方种类
    public int te;//选中的配方, 0 没有
    public int Number = 1;//制作数量
    private Architecture making;//正在生产的建筑

    public void Init()
    {
        MakePanelmanager = this.gameObject.GetComponent<MakePanelManager>();
    }

    private static double Now()
    {
        return new TimeSpan(DateTime.UtcNow.Ticks).TotalSeconds;
    }

    /// <summary>
    /// The record of the workshop the player faces: its id and place.
    /// </summary>
    private static Architecture Record()
    {
        GameObject go = UiManager._Instance.player.GetComponent<PlayerMoveAi>().go;
        return Tools.PlayerBuilding(go.GetComponent<ObjectControlManager>().Id, go.transform.parent.localPosition);
    }

    private static Book Recipe(int id)
    {
        return DataManager._Instance.book.Find(b => b.Id == id);
    }

    /// <summary>
    /// 选择配方: the chooser lists the unlocked recipes of the workshop's Type.
    /// </summary>
    public void SelectBtn()
    {
        MakePanelView view = MakePanelmanager.MakePanelview;
        view.DesObj.SetActive(true);
        Tools.ClearChildren(view.Content.transform);
        foreach (Book book in DataManager._Instance.book)
        {
            if (book.Type != Type || !UiManager._Instance.playerdata.AcctonBook.Exists(b => b.Id == book.Id && b.state == 2))
            {
                continue;
            }
            GameObject grid = Instantiate(view.Grid, view.Content.transform);
            GameObject item = Instantiate(view.MakeItem, grid.transform);
            item.name = "MakeItem" + book.Id;
            item.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(book.IconId));
            item.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(book.NameTX);
            int id = book.Id;
            item.GetComponent<Button>().onClick.AddListener(() => Choose(id));
        }
    }

    /// <summary>
    /// 选中配方: its product, materials, time and power for one.
    /// </summary>
    public void Choose(int id)
    {
        te = id;
        Number = 1;
        BackTwo();
        Show();
    }

    /// <summary>
    /// Closes the recipe chooser.
    /// </summary>
    public void BackTwo()
    {
        MakePanelmanager.MakePanelview.DesObj.SetActive(false);
    }

    private void Show()
    {
        MakePanelView view = MakePanelmanager.MakePanelview;
        Book book = Recipe(te);
        if (book == null)
        {
            return;
        }
        view.Artifact.sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(book.IconId));
        view.NameText.text = Tools.StrHin(Tools.PropName(book.IconId));
        view.NumberText.text = Number.ToString();
        view.PFtips.text = Tools.StrHin(558);
        Image[] materials = { view.MaterialsOne, view.MaterialsTwo, view.MaterialsThree, view.MaterialsFour };
        int[] ids = { book.PropAId, book.PropBId, book.PropCId, book.PropDId };
        int[] qty = { book.PropAQTY, book.PropBQTY, book.PropCQTY, book.PropDQTY };
        for (int i = 0; i < 4; i++)
        {
            materials[i].sprite = ids[i] > 0 ? Tools.PlayerAccoutIcon(Tools.PropIcon(ids[i])) : null;
            materials[i].transform.Find("Text").GetComponent<Text>().text = ids[i] > 0 ? Tools.NowPropNum(ids[i]) + "/" + qty[i] * Number : "";
        }
        view.LTime.text = Tools.StrHin(554) + book.PropTime * Number + "s";
        view.CosEp.text = Tools.StrHin(555) + book.PropEp * Number;
    }

    public void ADD()
    {
        if (te > 0 && Number < 99)
        {
            Number++;
            Show();
        }
    }

    public void Subtract()
    {
        if (te > 0 && Number > 1)
        {
            Number--;
            Show();
        }
    }

    /// <summary>
    /// 生产: Number of the chosen recipe, when the bag holds the materials and the player has the
    /// power; the workshop's record then makes them until their time is up, and is saved.
    /// </summary>
    public void ProductionMake()
    {
        Book book = Recipe(te);
        Architecture record = Record();
        if (book == null || record == null || record.isManufacture != 0)
        {
            return;
        }
        int[] ids = { book.PropAId, book.PropBId, book.PropCId, book.PropDId };
        int[] qty = { book.PropAQTY, book.PropBQTY, book.PropCQTY, book.PropDQTY };
        for (int i = 0; i < 4; i++)
        {
            if (ids[i] > 0 && !Tools.PlayerPackMackNumber(ids[i], qty[i] * Number))
            {
                Tools.HinPanel(Tools.StrHin(802));
                return;
            }
        }
        if (UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower < book.PropEp * Number)
        {
            Tools.HinPanel(Tools.StrHin(513));
            return;
        }
        for (int i = 0; i < 4; i++)
        {
            if (ids[i] > 0)
            {
                Tools.PlayerCosProp(ids[i], qty[i] * Number);
            }
        }
        Tools.PlayerDeductEp(book.PropEp * Number);
        record.isManufacture = 1;
        record.MakingObj = book.IconId;
        record.MakingNumberObj = Number;
        record.UpTime = Now();
        record.MakingTime = record.UpTime + book.PropTime * Number;
        Tools.UpdateAccount(DataManager._Instance.Curret);
        UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();
        ReMakePanel(record);
    }

    /// <summary>
    /// 生产状态: the product and count that the workshop's record is making.
    /// </summary>
    public void ReMakePanel(Architecture architecture)
    {
        making = architecture;
        MakePanelView view = MakePanelmanager.MakePanelview;
        view.Artifact.sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(architecture.MakingObj));
        view.NameText.text = Tools.StrHin(Tools.PropName(architecture.MakingObj));
        view.NumberText.text = architecture.MakingNumberObj.ToString();
        CurrentTime(Now());
    }

    /// <summary>
    /// 倒计时: the time left shows on the bar and the text; once it is up the goods are done and
    /// are collected.
    /// </summary>
    public void CurrentTime(double now)
    {
        if (making == null || making.isManufacture != 1)
        {
            return;
        }
        double left = making.MakingTime - now;
        double total = making.MakingTime - making.UpTime;
        MakePanelmanager.MakePanelview.LTime.text = Tools.StrHin(554) + Math.Max(0, Math.Ceiling(left)) + "s";
        MakePanelmanager.MakePanelview.JD.fillAmount = total > 0 ? (float)(1 - Math.Max(0, left) / total) : 1;
        if (left <= 0)
        {
            making.isManufacture = 2;
            Gather();
        }
    }

    void Update()
    {
        CurrentTime(Now());
    }

    /// <summary>
    /// 收获: the finished goods go to the bag when it has room, and the workshop is free again.
    /// </summary>
    public void Gather()
    {
        if (making == null || making.isManufacture != 2)
        {
            return;
        }
        if (!Tools.PutPackPropNum(making.MakingObj, making.MakingNumberObj))
        {
            Tools.HinPanel(Tools.StrHin(673));
            return;
        }
        Tools.PlayerGatherTWO(making.MakingObj, making.MakingNumberObj);
        Tools.HinPanel(Tools.StrHin(Tools.PropName(making.MakingObj)) + " +" + making.MakingNumberObj);
        making.isManufacture = 0;
        making.MakingObj = 0;
        making.MakingNumberObj = 0;
        making.MakingTime = 0;
        making.UpTime = 0;
        making = null;
        Tools.UpdateAccount(DataManager._Instance.Curret);
        UiManager._Instance.MainPanelManager.MainPanelctrl.Refresh();
    }

    public void Back()
    {
        making = null;
        te = 0;
        gameObject.SetActive(false);
    }
}
