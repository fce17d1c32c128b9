/*
 * Drives a two-tab panel that lists rows of DataManager._Instance.book: rows of Type 1 go into
 * BuildShow, and rows of any other requested Type go into PropShow. It then shows details for the
 * one selected row. Init must run first, because every other method reaches the UI through
 * SciencePanelmanager.SciencePanelview. ReScience and ReScienceTWO reset the selection and call
 * Refresh(int), which destroys old items, instantiates one prefab per matching row, styles it from
 * the player's AcctonBook entry, and fills the detail area through ReBuildShow or RePropShow. The
 * fields isBuild and isProp hold the selected row Ids, which the IconB markers, detail views,
 * ADgo, BTr and PTr all read.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using System;
using UnityEngine.UI;

public class SciencePanelCtrl : MonoBehaviour {
	//创建一个对象来指定使用哪一个类的变量
	public SciencePanelManager SciencePanelmanager;

    /// <summary>
    /// Id of the selected build-tab book row. It starts at 1, and ReScience, ReScienceTWO and Back
    /// put it back to 1. Refresh(1) and RefreshBuild show IconB only on the item whose Id equals
    /// it, ReBuildShow reads its details, BTr tracks its prop slots and ADgo copies it into
    /// UiManager keji. Being public, other components can also write it.
    /// </summary>
    public int isBuild = 1;
    /// <summary>
    /// Id of the selected prop-tab book row. It starts at 100, ReScience and ReScienceTWO reset it
    /// to 100, and Back sets it to 1. The prop branch of Refresh(int), RefreshProp, RePropShow and
    /// PTr all compare book Ids against this value.
    /// </summary>
    public int isProp = 100;
    /// <summary>
    /// Written as 0 by ReScience and Back and as 1 by ReScienceTWO, so 0 goes with Refresh(1) and 1
    /// with Refresh(2).
    /// </summary>
    public int Science;//显示哪一组数据
    /// <summary>
    /// Holds the last argument passed to Refresh(int). The parameter of that method has the same
    /// name and shadows this field, which is why the method assigns it through this.str.
    /// </summary>
    public int str;


	//创建一个Transform对象类型的变量；一般设置为第一个需要生成预制体的位置
	public Transform fristChild;

	//创建一个int类型的count变量表示生成预制体次数；
	public int count;
	//创建一个int类型的preListLength对象将会返回新的数据列表的长度；
	//通过改变检测l返回的数值是否一致确定是否生成
	protected int preListLength;
	//创建一个int类型的变量maxNum来指定生成的预制体上限个数；类上限个数
	public  int maxNum;

	// Use this for initialization
	public void Init () 
    {
		// 对象指向类赋值
		SciencePanelmanager = this.gameObject.GetComponent<SciencePanelManager> ();

    }

    /// <summary>
    /// Restyles the two tab labels for the build tab, with Architecture white and Resident grey. It
    /// then calls RefreshBuild to move the IconB marker onto the current isBuild item. It neither
    /// destroys nor rebuilds any list, so it fits a change of isBuild alone on an already built
    /// grid.
    /// </summary>
    public void Refresh()
    {
        // Each label is a child found by the name "Text". If the prefab renames or removes that
        // child, Find returns null and the .gameObject access throws.
        SciencePanelmanager.SciencePanelview.Architecture.transform.Find("Text").gameObject.GetComponent<Text>().text = Tools.StrHin(10);
        SciencePanelmanager.SciencePanelview.Architecture.transform.Find("Text").gameObject.GetComponent<Text>().color = Color.white;

        SciencePanelmanager.SciencePanelview.Resident.transform.Find("Text").gameObject.GetComponent<Text>().text = Tools.StrHin(11);
        // The grey and white pair matches the colours ReScience sets, while ReScienceTWO sets the
        // reverse.
        SciencePanelmanager.SciencePanelview.Resident.transform.Find("Text").gameObject.GetComponent<Text>().color = Color.grey;
        // Only toggles IconB on children that already exist under BuildShow, so Refresh(1) must
        // have built the grid before this has any effect.
        RefreshBuild();
    }

    //返回此界面
    public void Back()
    {
        // Resets the tab index and both selections before the panel is hidden. The next
        // RefreshBuild or RefreshProp on the existing items therefore marks the item with Id 1.
        Science = 0;
        isBuild = 1;
        isProp = 1;
        // Deactivating the panel hides its children but does not destroy the instantiated items.
        // They stay under their parents until a Cancel method or Refresh(int) removes them.
        this.gameObject.SetActive(false);
    }

    //message id
    void MakeOdID()
    {

        // Builds an order id from the device id, the current UTC time and a random number. It
        // stores the result in UiManager._Instance.OdID, where ADgo reads it for the charge
        // request.
        string deviceId = TalkingDataGA.GetDeviceId() + "_";
        if (deviceId == null)
        {

            deviceId = "Lorsavia+";
        }

        // Example: a device id "D1" becomes "D1_", then "D1_<UtcNow as text>_57". The int overload
        // of Random.Range excludes its upper bound, so the suffix runs from 0 to 98. DateTime's
        // default ToString uses the current culture, so the time part's format varies by device
        // settings.
        deviceId = deviceId + DateTime.UtcNow + "_" + UnityEngine.Random.Range(0, 99);
        UiManager._Instance.OdID = deviceId;
        // Logs the complete id, the same string stored in OdID.
        Debug.Log(deviceId);
    }

    /// <summary>
    /// The order of steps matters. It sets dreamType, creates a fresh OdID, records the charge
    /// request with that id, copies isBuild into keji, and only then loads and shows the reward ad
    /// through the Example component on UiManager's Canvas.
    /// </summary>
    public void ADgo()
    {
        UiManager._Instance.dreamType = 6;
        //开始充值统计

        MakeOdID();

        // OnChargeRequest reads UiManager._Instance.OdID, so MakeOdID must run first. Otherwise
        // the request would carry whatever id was stored by an earlier call. The other arguments
        // are fixed literals.
        TDGAVirtualCurrency.OnChargeRequest(UiManager._Instance.OdID, "JZW", 1, "GG", 1, "KJ");

        // keji always receives the build-tab selection, even when the prop tab is the one on
        // screen.
        UiManager._Instance.keji = isBuild;
        // LoadExpressRewardAd runs right before ShowExpressRewardAd here. ReScience also calls the
        // load step alone whenever the build tab is reset.
        UiManager._Instance.Canvas.GetComponent<Example>().LoadExpressRewardAd();
        UiManager._Instance.Canvas.GetComponent<Example>().ShowExpressRewardAd();

    }

    /// <summary>
    /// Resets the panel to the build tab: tab index 0, both selections back to their defaults,
    /// label colours for build, TipsH visible and a reward ad load. It then rebuilds the list with
    /// Refresh(1).
    /// </summary>
    public void ReScience()
    {
        Science = 0;
        isBuild = 1;
        isProp = 100;
        SciencePanelmanager.SciencePanelview.Architecture.transform.Find("Text").gameObject.GetComponent<Text>().color = Color.white;
        SciencePanelmanager.SciencePanelview.Resident.transform.Find("Text").gameObject.GetComponent<Text>().color = Color.grey;
        // TipsH is visible only on the build tab; ReScienceTWO hides it again.
        SciencePanelmanager.SciencePanelview.TipsH.gameObject.SetActive(true);
        UiManager._Instance.Canvas.GetComponent<Example>().LoadExpressRewardAd();
        // Rebuilds BuildShow from book rows of Type 1 and marks the item whose Id is 1, the value
        // just assigned to isBuild.
        Refresh(1);
    }

    /// <summary>
    /// Mirror of ReScience for the prop tab. It sets tab index 1, swaps the label colours, hides
    /// TipsH and rebuilds through Refresh(2), but it does not preload the ad.
    /// </summary>
    public void ReScienceTWO()
    {
        Science = 1;
        isBuild = 1;
        isProp = 100;
        SciencePanelmanager.SciencePanelview.Architecture.transform.Find("Text").gameObject.GetComponent<Text>().color = Color.grey;
        SciencePanelmanager.SciencePanelview.Resident.transform.Find("Text").gameObject.GetComponent<Text>().color = Color.white;
        SciencePanelmanager.SciencePanelview.TipsH.gameObject.SetActive(false);
        // Any argument other than 1 takes the prop branch of Refresh(int), and this one filters
        // book rows of Type 2.
        Refresh(2);
    }

    /// <summary>
    /// Rebuilds one tab's grid and its detail area. Each branch clears its own item grid and both
    /// detail contents, switches the visible containers, instantiates one item per book row whose
    /// Type equals str, and then fills the details for the current selection.
    /// </summary>
    public void Refresh(int str)
    {
        this.str = str;
        // Only exactly 1 picks the build branch. Any other value, including 0 or negatives, takes
        // the prop branch and filters rows by that same Type, so a Type with no rows leaves
        // PropShow empty.
        if (str==1)
        {
            // Unity's Destroy is deferred to the end of the frame. The old items are therefore
            // still counted as children during this call, and the new ones are appended after
            // them.
            CancelBuild();
            CancelBuildItem();
            CancelPropItem();
            CancelPropText();
            // Shows the build header and grid and hides the prop ones. The prop grid's old items
            // are not destroyed here, only hidden with their container.
            SciencePanelmanager.SciencePanelview.BuildTop.gameObject.SetActive(true);
            SciencePanelmanager.SciencePanelview.PropTop.gameObject.SetActive(false);
            SciencePanelmanager.SciencePanelview.Build.gameObject.SetActive(true);
            SciencePanelmanager.SciencePanelview.Prop.gameObject.SetActive(false);
            
            // Each matching row gets a ScienceBuildItem under BuildShow. Its SciencePanelItem.str
            // receives the row Id, and RefreshBuild matches against that value to place the IconB
            // marker.
            for (int i = 0; i < DataManager._Instance.book.Count; i++)
            {
                if (DataManager._Instance.book[i].Type==str)
                {
                    GameObject pre = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ScienceBuildItem, SciencePanelmanager.SciencePanelview.BuildShow.transform) as GameObject;
                    pre.GetComponent<SciencePanelItem>().str = DataManager._Instance.book[i].Id;
                    // Scans the player's AcctonBook for an entry with the same Id. A row without
                    // such an entry keeps the prefab's default look, sta and marker. Because the
                    // scan never breaks, duplicate Ids are styled once per entry and the last one
                    // wins.
                    for (int tr = 0; tr < UiManager._Instance.playerdata.AcctonBook.Count; tr++)
                    {
                        if (DataManager._Instance.book[i].Id == UiManager._Instance.playerdata.AcctonBook[tr].Id)
                        {
                            // State 2 shows the icon in full colour with no material, makes the
                            // overlay Image transparent, clears its text and sets sta to 2.
                            if (UiManager._Instance.playerdata.AcctonBook[tr].state==2)
                            {
                                pre.transform.Find("Icon").GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.book[i].IconId);
                                pre.transform.Find("Icon").GetComponent<Image>().material = null;
                                pre.transform.Find("Image").GetComponent<Image>().color = Color.clear;
                                pre.transform.Find("Image/Text").GetComponent<Text>().text = null;
                                pre.GetComponent<SciencePanelItem>().sta = 2;
                            }
                            else
                            {
                                // Any other state shows the same icon with the MatGray material.
                                // The level check below then decides whether the item counts as
                                // available.
                                pre.transform.Find("Icon").GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.book[i].IconId);
                                pre.transform.Find("Icon").GetComponent<Image>().material = SciencePanelmanager.SciencePanelview.MatGray;
                                // Compares AcctonArchive[0].LV with the row's TalentA. Example:
                                // with LV 3 and TalentA 5, 3 < 5, so the text becomes "5" plus
                                // StrHin(559) and sta is 0. With LV 5 the test fails, the overlay
                                // turns green, the text becomes StrHin(566), Cn is copied and sta
                                // is 1. An equal level counts as met.
                                if (UiManager._Instance.playerdata.AcctonArchive[0].LV < DataManager._Instance.book[i].TalentA)
                                {
                                    pre.transform.Find("Image/Text").GetComponent<Text>().text = DataManager._Instance.book[i].TalentA+Tools.StrHin(559);
                                    pre.GetComponent<SciencePanelItem>().sta = 0;
                                }
                                else
                                {
                                    pre.transform.Find("Image").GetComponent<Image>().color = Color.green;
                                    pre.transform.Find("Image/Text").GetComponent<Text>().text = Tools.StrHin(566);
                                    pre.GetComponent<SciencePanelItem>().Cn = DataManager._Instance.book[i].Cn;
                                    pre.GetComponent<SciencePanelItem>().sta = 1;
                                }
                               
                            }
                            // The IconB marker is shown only on the item whose book Id equals
                            // isBuild. This runs inside the AcctonBook match, so rows without a
                            // player entry are not toggled here.
                            if (DataManager._Instance.book[i].Id == this.isBuild)
                            {
                                pre.transform.Find("IconB").GetComponent<Image>().gameObject.SetActive(true);
                            }
                            else
                            {
                                pre.transform.Find("IconB").GetComponent<Image>().gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            // With the grid built, ReBuildShow fills the detail area for isBuild. It calls
            // CancelBuildItem again, which matches the clearing already done above.
            ReBuildShow();
        }
        else
        {
            // The prop branch clears PropShow only. BuildShow items survive, hidden with the Build
            // container.
            CancelProp();
            CancelBuildItem();
            CancelPropItem();
            CancelPropText();
            SciencePanelmanager.SciencePanelview.BuildTop.gameObject.SetActive(false);
            SciencePanelmanager.SciencePanelview.PropTop.gameObject.SetActive(true);
            SciencePanelmanager.SciencePanelview.Build.gameObject.SetActive(false);
            SciencePanelmanager.SciencePanelview.Prop.gameObject.SetActive(true);
            // Both prop detail panels start hidden. RePropShow turns one of them on only when the
            // selected row has a player AcctonBook entry.
            SciencePanelmanager.SciencePanelview.PropShow01.gameObject.SetActive(false);
            SciencePanelmanager.SciencePanelview.PropShow02.gameObject.SetActive(false);

            for (int i = 0; i < DataManager._Instance.book.Count; i++)
            {
                if (DataManager._Instance.book[i].Type == str)
                {
                    // The icon goes through Tools.PropIcon(IconId) before Tools.PlayerAccoutIcon,
                    // whereas the build branch passes IconId straight to PlayerAccoutIcon.
                    GameObject pre = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.SciencePropItem, SciencePanelmanager.SciencePanelview.PropShow.transform) as GameObject;
                    pre.GetComponent<SciencePanelItem>().str = DataManager._Instance.book[i].Id;
                    for (int tr = 0; tr < UiManager._Instance.playerdata.AcctonBook.Count; tr++)
                    {
                        if (DataManager._Instance.book[i].Id == UiManager._Instance.playerdata.AcctonBook[tr].Id)
                        {
                            // As in the build branch, state 2 shows full colour and a clear
                            // overlay. Here sta takes the entry's state value, which is 2 in this
                            // case.
                            if (UiManager._Instance.playerdata.AcctonBook[tr].state == 2)
                            {
                                pre.transform.Find("Icon").GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(DataManager._Instance.book[i].IconId));
                                pre.transform.Find("Icon").GetComponent<Image>().material = null;
                                pre.transform.Find("Image").GetComponent<Image>().color = Color.clear;
                                pre.transform.Find("Image/Text").GetComponent<Text>().text = null;

                                pre.GetComponent<SciencePanelItem>().sta = UiManager._Instance.playerdata.AcctonBook[tr].state;
                            }
                            else
                            {

                                pre.transform.Find("Icon").GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(DataManager._Instance.book[i].IconId));
                                pre.transform.Find("Icon").GetComponent<Image>().material = SciencePanelmanager.SciencePanelview.MatGray;
                                pre.GetComponent<SciencePanelItem>().sta = UiManager._Instance.playerdata.AcctonBook[tr].state;
                                // Availability here comes from Tools.BookOpen on the row Id rather
                                // than from the player's level. A return of 1 gives text
                                // StrHin(566), copies Cn and sets sta to 1. Any other value gives
                                // StrHin(567) and sta 0. Unlike the build branch, the overlay
                                // colour is not changed.
                                if (Tools.BookOpen(DataManager._Instance.book[i].Id) != 1)
                                {
                                    pre.transform.Find("Image/Text").GetComponent<Text>().text = Tools.StrHin(567);
                                    pre.GetComponent<SciencePanelItem>().sta = 0;
                                }
                                else
                                {
                                    pre.transform.Find("Image/Text").GetComponent<Text>().text = Tools.StrHin(566);
                                    pre.GetComponent<SciencePanelItem>().Cn = DataManager._Instance.book[i].Cn;
                                    pre.GetComponent<SciencePanelItem>().sta = 1;
                                }

                            }

                            // The prop-tab marker follows isProp in the same way the build-tab
                            // marker follows isBuild.
                            if (DataManager._Instance.book[i].Id == this.isProp)
                            {
                                pre.transform.Find("IconB").GetComponent<Image>().gameObject.SetActive(true);
                            }
                            else
                            {
                                pre.transform.Find("IconB").GetComponent<Image>().gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            // RePropShow fills the detail panels first. RefreshProp then sets IconB on every
            // PropShow child against isProp, including items without a player entry that the loop
            // above left untouched.
            RePropShow();
            RefreshProp();
        }    
    }

    //界面升级 刷新建筑 项目新加
    public void RefreshBuild()
    {
        // Walks every BuildShow child and shows IconB only where SciencePanelItem.str equals
        // isBuild. Each child must carry a SciencePanelItem and an IconB child. Example: with
        // items 1, 4 and 7 and isBuild 4, only the second is marked; if no item matches, all
        // markers are hidden.
        for (int i = 0; i < SciencePanelmanager.SciencePanelview.BuildShow.transform.childCount; i++)
        {
            if (SciencePanelmanager.SciencePanelview.BuildShow.transform.GetChild(i).GetComponent<SciencePanelItem>().str== this.isBuild)
            {
                SciencePanelmanager.SciencePanelview.BuildShow.transform.GetChild(i).Find("IconB").GetComponent<Image>().gameObject.SetActive(true);
            }
            else
            {
                SciencePanelmanager.SciencePanelview.BuildShow.transform.GetChild(i).Find("IconB").GetComponent<Image>().gameObject.SetActive(false);
            }
        }
    }

    //界面升级 刷新物资 项目新加
    public void RefreshProp()
    {
        // Same walk over PropShow against isProp. Example: isProp 100 with items 100 and 101 marks
        // only the first.
        for (int i = 0; i < SciencePanelmanager.SciencePanelview.PropShow.transform.childCount; i++)
        {
            if (SciencePanelmanager.SciencePanelview.PropShow.transform.GetChild(i).GetComponent<SciencePanelItem>().str == this.isProp)
            {
                SciencePanelmanager.SciencePanelview.PropShow.transform.GetChild(i).Find("IconB").GetComponent<Image>().gameObject.SetActive(true);
            }
            else
            {
                SciencePanelmanager.SciencePanelview.PropShow.transform.GetChild(i).Find("IconB").GetComponent<Image>().gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Does nothing when preListLength is 0. Otherwise it destroys the first BuildContent child
    /// maxNum times and resets the content position. DestroyImmediate removes each child at once,
    /// so index 0 reaches the next child on every pass; for example, maxNum 3 removes the first
    /// three. Being virtual, subclasses can replace this behaviour.
    /// </summary>
    public virtual void whenClose()
    {
        if (this.preListLength == 0)//是否列表长度为0
        {
            return;
        }
        for (int i = 0; i < this.maxNum; i++)
        {
            GameObject.DestroyImmediate(SciencePanelmanager.SciencePanelview.BuildContent.transform.GetChild(0).gameObject);
        }
        //设置content的位置恢复原有状态
        SciencePanelmanager.SciencePanelview.BuildContent.GetComponent<RectTransform>().localPosition = Vector3.zero;

    }

    #region 建筑界面刷新,项目新加

    /// <summary>
    /// Shows the build detail for the isBuild row. It clears BuildContent, sets BuildTips, and then
    /// handles only the first book row whose Id equals isBuild. If no row matches, only the tips
    /// text changes, and the name, count, area labels and AD visibility keep their previous values.
    /// </summary>
    public void ReBuildShow()
    {
        CancelBuildItem();
        SciencePanelmanager.SciencePanelview.BuildTips.text =Tools.StrHin(552);
        for (int i = 0; i < DataManager._Instance.book.Count; i++)
        {
            if (DataManager._Instance.book[i].Id==isBuild)
            {
                 // The name and area pass their row fields through Tools.StrHin after a fixed
                 // label. BuiNum is appended as a raw number.
                 SciencePanelmanager.SciencePanelview.BuildName.text =Tools.StrHin( 549)+Tools.StrHin(DataManager._Instance.book[i].NameTX);
                SciencePanelmanager.SciencePanelview.BuildNum.text =  Tools.StrHin(550)+DataManager._Instance.book[i].BuiNum;
                SciencePanelmanager.SciencePanelview.BuildMianji.text = Tools.StrHin(551) + Tools.StrHin(DataManager._Instance.book[i].BuiMJ);

                // Slots A to F follow one pattern. An Id of 0 or less is skipped, the first prop
                // row with that Id supplies the name and icon, and a missing prop row adds
                // nothing. Example: PropAId 12 with PropAQTY 3 adds one cell whose text is StrHin
                // of prop 12's NameTX, then "×3".
                if (DataManager._Instance.book[i].PropAId > 0)
                {
                    for (int ii = 0; ii < DataManager._Instance.prop.Count; ii++)
                    {
                        if (DataManager._Instance.prop[ii].Id== DataManager._Instance.book[i].PropAId)
                        {
                            //Instantiate在脚本事实例化预制体
                            GameObject pre = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.Grid, SciencePanelmanager.SciencePanelview.BuildContent.transform) as GameObject;

                            // ShowItem is nested inside a new Grid cell. Each requirement
                            // therefore costs two objects, and CancelBuildItem's destroying of the
                            // Grid cell takes the ShowItem with it.
                            GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowItem, pre.transform) as GameObject;
                            pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[ii].NameTX)  + "×" + DataManager._Instance.book[i].PropAQTY;
                            pre2.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[ii].IconId);
                            break;
                        }

                    }
                }

                if (DataManager._Instance.book[i].PropBId > 0)
                {
                    for (int ii = 0; ii < DataManager._Instance.prop.Count; ii++)
                    {
                        if (DataManager._Instance.prop[ii].Id == DataManager._Instance.book[i].PropBId)
                        {
                            //Instantiate在脚本事实例化预制体
                            GameObject pre = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.Grid, SciencePanelmanager.SciencePanelview.BuildContent.transform) as GameObject;

                            GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowItem, pre.transform) as GameObject;
                            pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[ii].NameTX) + "×" + DataManager._Instance.book[i].PropBQTY;
                            pre2.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[ii].IconId);
                            break;
                        }

                    }
                }

                if (DataManager._Instance.book[i].PropCId > 0)
                {
                    for (int ii = 0; ii < DataManager._Instance.prop.Count; ii++)
                    {
                        if (DataManager._Instance.prop[ii].Id == DataManager._Instance.book[i].PropCId)
                        {
                            //Instantiate在脚本事实例化预制体
                            GameObject pre = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.Grid, SciencePanelmanager.SciencePanelview.BuildContent.transform) as GameObject;

                            GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowItem, pre.transform) as GameObject;
                            pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[ii].NameTX) + "×" + DataManager._Instance.book[i].PropCQTY;
                            pre2.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[ii].IconId);
                            break;
                        }

                    }
                }
                if (DataManager._Instance.book[i].PropDId > 0)
                {
                    for (int ii = 0; ii < DataManager._Instance.prop.Count; ii++)
                    {
                        if (DataManager._Instance.prop[ii].Id == DataManager._Instance.book[i].PropDId)
                        {
                            //Instantiate在脚本事实例化预制体
                            GameObject pre = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.Grid, SciencePanelmanager.SciencePanelview.BuildContent.transform) as GameObject;

                            GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowItem, pre.transform) as GameObject;
                            pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[ii].NameTX) + "×" + DataManager._Instance.book[i].PropDQTY;
                            pre2.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[ii].IconId);
                            break;
                        }

                    }
                }
                if (DataManager._Instance.book[i].PropEId > 0)
                {
                    for (int ii = 0; ii < DataManager._Instance.prop.Count; ii++)
                    {
                        if (DataManager._Instance.prop[ii].Id == DataManager._Instance.book[i].PropEId)
                        {
                            //Instantiate在脚本事实例化预制体
                            GameObject pre = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.Grid, SciencePanelmanager.SciencePanelview.BuildContent.transform) as GameObject;

                            GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowItem, pre.transform) as GameObject;
                            pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[ii].NameTX) + "×" + DataManager._Instance.book[i].PropEQTY;
                            pre2.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[ii].IconId);
                            break;
                        }

                    }
                }
                if (DataManager._Instance.book[i].PropFId > 0)
                {
                    for (int ii = 0; ii < DataManager._Instance.prop.Count; ii++)
                    {
                        if (DataManager._Instance.prop[ii].Id == DataManager._Instance.book[i].PropFId)
                        {
                            //Instantiate在脚本事实例化预制体
                            GameObject pre = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.Grid, SciencePanelmanager.SciencePanelview.BuildContent.transform) as GameObject;

                            GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowItem, pre.transform) as GameObject;
                            pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[ii].NameTX) + "×" + DataManager._Instance.book[i].PropFQTY;
                            pre2.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[ii].IconId);
                            break;
                        }

                    }
                }


                // The first AcctonBook entry with the row's Id decides AD visibility. AD is shown
                // when the state is not 2 and AcctonArchive[0].LV is below TalentA, and hidden
                // otherwise. Both branches return, so the break after this loop is reached only
                // when the player has no entry for the row.
                for (int tr = 0; tr < UiManager._Instance.playerdata.AcctonBook.Count; tr++)
                {
                    if (DataManager._Instance.book[i].Id == UiManager._Instance.playerdata.AcctonBook[tr].Id)
                    {
                        if (UiManager._Instance.playerdata.AcctonBook[tr].state != 2 && UiManager._Instance.playerdata.AcctonArchive[0].LV<DataManager._Instance.book[i].TalentA)
                        {
                            SciencePanelmanager.SciencePanelview.AD.gameObject.SetActive(true);
                            return;
                        }
                        else
                        {
                            SciencePanelmanager.SciencePanelview.AD.gameObject.SetActive(false);
                            return;
                        }
                    }
                }


                // Stops after the first matching row, leaving AD as it was when no player entry
                // exists.
                break;
            }
            
        }       
    }
    #endregion

    #region 物资界面刷新
    /// <summary>
    /// Shows the prop detail for the isProp row. It clears both detail contents and sets PropTips1
    /// and BuildIcon from the row. The player's entry state then picks the panel: state 2 lists
    /// material slots in PropShow01, and any other state lists requirements in PropShow02. Without
    /// a player entry, both panels stay as the caller left them.
    /// </summary>
    public void RePropShow()
    {
        CancelPropItem();
        CancelPropText();
        for (int i = 0; i < DataManager._Instance.book.Count; i++)
        {
            if (DataManager._Instance.book[i].Id == isProp)
            {
                SciencePanelmanager.SciencePanelview.PropTips1.text = Tools.StrHin(558)+ Tools.StrHin(DataManager._Instance.book[i].NameTX);
				SciencePanelmanager.SciencePanelview.BuildIcon.sprite = Tools.PlayerAccoutIcon(DataManager._Instance.book[i].BuildIcon);
				for (int tr = 0; tr < UiManager._Instance.playerdata.AcctonBook.Count; tr++)
				{
					if (DataManager._Instance.book[i].Id == UiManager._Instance.playerdata.AcctonBook[tr].Id)
					{
						if (UiManager._Instance.playerdata.AcctonBook[tr].state == 2)
						{
							SciencePanelmanager.SciencePanelview.PropShow01.gameObject.SetActive(true);
							SciencePanelmanager.SciencePanelview.PropShow02.gameObject.SetActive(false);

							// Joins three StrHin texts with runs of spaces: a fixed label, the
							// name from Tools.PropName(IconId), and a closing label. Time and Ep
							// are appended as raw values.
							SciencePanelmanager.SciencePanelview.Show01Tips.text = Tools.StrHin(553)+"   "+ Tools.StrHin(Tools.PropName(DataManager._Instance.book[i].IconId))+"    "+ Tools.StrHin(557);
							SciencePanelmanager.SciencePanelview.Show01Time.text = Tools.StrHin(554) + DataManager._Instance.book[i].PropTime;
							SciencePanelmanager.SciencePanelview.Show01Ep.text = Tools.StrHin(555) + DataManager._Instance.book[i].PropEp;
							// Only slots A to D are listed in Show01Content, while ReBuildShow and
							// PTr also use E and F. Each slot uses the same Grid plus ShowItem
							// pair as the build detail.
							if (DataManager._Instance.book[i].PropAId > 0)
							{
								for (int ii = 0; ii < DataManager._Instance.prop.Count; ii++)
								{
									if (DataManager._Instance.prop[ii].Id == DataManager._Instance.book[i].PropAId)
									{
										//Instantiate在脚本事实例化预制体
										GameObject pre = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.Grid, SciencePanelmanager.SciencePanelview.Show01Content.transform) as GameObject;

										GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowItem, pre.transform) as GameObject;
										pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[ii].NameTX) + "×" + DataManager._Instance.book[i].PropAQTY;
										pre2.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[ii].IconId);
										break;
									}

								}
							}

							if (DataManager._Instance.book[i].PropBId > 0)
							{
								for (int ii = 0; ii < DataManager._Instance.prop.Count; ii++)
								{
									if (DataManager._Instance.prop[ii].Id == DataManager._Instance.book[i].PropBId)
									{
										//Instantiate在脚本事实例化预制体
										GameObject pre = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.Grid, SciencePanelmanager.SciencePanelview.Show01Content.transform) as GameObject;

										GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowItem, pre.transform) as GameObject;
										pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[ii].NameTX) + "×" + DataManager._Instance.book[i].PropBQTY;
										pre2.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[ii].IconId);
										break;
									}

								}
							}

							if (DataManager._Instance.book[i].PropCId > 0)
							{
								for (int ii = 0; ii < DataManager._Instance.prop.Count; ii++)
								{
									if (DataManager._Instance.prop[ii].Id == DataManager._Instance.book[i].PropCId)
									{
										//Instantiate在脚本事实例化预制体
										GameObject pre = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.Grid, SciencePanelmanager.SciencePanelview.Show01Content.transform) as GameObject;

										GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowItem, pre.transform) as GameObject;
										pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[ii].NameTX) + "×" + DataManager._Instance.book[i].PropCQTY;
										pre2.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[ii].IconId);
										break;
									}

								}
							}
							if (DataManager._Instance.book[i].PropDId > 0)
							{
								for (int ii = 0; ii < DataManager._Instance.prop.Count; ii++)
								{
									if (DataManager._Instance.prop[ii].Id == DataManager._Instance.book[i].PropDId)
									{
										//Instantiate在脚本事实例化预制体
										GameObject pre = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.Grid, SciencePanelmanager.SciencePanelview.Show01Content.transform) as GameObject;

										GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowItem, pre.transform) as GameObject;
										pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.prop[ii].NameTX) + "×" + DataManager._Instance.book[i].PropDQTY;
										pre2.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[ii].IconId);
										break;
									}

								}
							}
						}
						else
						{

							// A row that is not in state 2 shows the requirement panel instead.
							// Its lines go under Show02Content as ShowText objects, one per
							// requirement found.
							SciencePanelmanager.SciencePanelview.PropShow01.gameObject.SetActive(false);
							SciencePanelmanager.SciencePanelview.PropShow02.gameObject.SetActive(true);
							SciencePanelmanager.SciencePanelview.Show02Tips.text =Tools.StrHin(556);
							// TalentA and TalentB are Ids into DataManager's study table; an Id of
							// 0 or less adds no line. The text is StrHin(568), the study name, the
							// required Lv and StrHin(33).
							if (DataManager._Instance.book[i].TalentA > 0)
							{
								for (int ii = 0; ii < DataManager._Instance.study.Count; ii++)
								{
									if (DataManager._Instance.study[ii].Id == DataManager._Instance.book[i].TalentA)
									{
										GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowText, SciencePanelmanager.SciencePanelview.Show02Content.transform) as GameObject;
										pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(568)+Tools.StrHin(DataManager._Instance.study[ii].NameTX) + DataManager._Instance.study[ii].Lv + Tools.StrHin(33);
										for (int iu = 0; iu < UiManager._Instance.playerdata.Talentdata.Count; iu++)
										{
											// Finds the player's Talentdata entry whose ID equals
											// the study row's Type. Example: required Lv 4 and
											// player Lv 2 turn the line red, while player Lv 4 or
											// more turns it green. If no talent entry matches, the
											// line keeps the prefab's colour.
											if (UiManager._Instance.playerdata.Talentdata[iu].ID== DataManager._Instance.study[ii].Type)
											{
												if ( UiManager._Instance.playerdata.Talentdata[iu].Lv< DataManager._Instance.study[ii].Lv)
												{
													pre2.transform.Find("Text").GetComponent<Text>().color = Color.red;
												}
												else
												{
													pre2.transform.Find("Text").GetComponent<Text>().color = Color.green;
												}
												break;
											}
										}										
										break;
									}
								}
							}
							if (DataManager._Instance.book[i].TalentB > 0)
							{
								for (int ii = 0; ii < DataManager._Instance.study.Count; ii++)
								{
									if (DataManager._Instance.study[ii].Id == DataManager._Instance.book[i].TalentB)
									{
										GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowText, SciencePanelmanager.SciencePanelview.Show02Content.transform) as GameObject;
										pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(568) + Tools.StrHin(DataManager._Instance.study[ii].NameTX) + DataManager._Instance.study[ii].Lv + Tools.StrHin(33);
										for (int iu = 0; iu < UiManager._Instance.playerdata.Talentdata.Count; iu++)
										{
											if (UiManager._Instance.playerdata.Talentdata[iu].ID == DataManager._Instance.study[ii].Type)
											{
												if (UiManager._Instance.playerdata.Talentdata[iu].Lv < DataManager._Instance.study[ii].Lv)
												{
													pre2.transform.Find("Text").GetComponent<Text>().color = Color.red;
												}
												else
												{
													pre2.transform.Find("Text").GetComponent<Text>().color = Color.green;
												}
												break;
											}
										}
										break;
									}
								}							
							}
							// FriendC and FriendD are Ids into the friendship table. The player's
							// Frienddata is matched on FriendId, and the same red or green rule
							// applies against the friendship row's Lv.
							if (DataManager._Instance.book[i].FriendC > 0)
							{
								for (int ii = 0; ii < DataManager._Instance.friendship.Count; ii++)
								{
									if (DataManager._Instance.friendship[ii].Id == DataManager._Instance.book[i].FriendC)
									{
										GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowText, SciencePanelmanager.SciencePanelview.Show02Content.transform) as GameObject;
										// The friend line adds the name from Tools.FriendName and
										// StrHin(598) before the required level.
										pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(568) + Tools.StrHin(Tools.FriendName(DataManager._Instance.friendship[ii].FriendId)) +" "+ Tools.StrHin(598) + DataManager._Instance.friendship[ii].Lv + Tools.StrHin(33);
										for (int iu = 0; iu < UiManager._Instance.playerdata.Frienddata.Count; iu++)
										{
											if (UiManager._Instance.playerdata.Frienddata[iu].Id == DataManager._Instance.friendship[ii].FriendId)
											{
												if (UiManager._Instance.playerdata.Frienddata[iu].Lv < DataManager._Instance.friendship[ii].Lv)
                                                {
													pre2.transform.Find("Text").GetComponent<Text>().color = Color.red;
												}
												else
                                                {
													pre2.transform.Find("Text").GetComponent<Text>().color = Color.green;
												}
												break;
											}
										}
										break;
									}
								}								
							}
							if (DataManager._Instance.book[i].FriendD > 0)
							{
								for (int ii = 0; ii < DataManager._Instance.friendship.Count; ii++)
								{
									if (DataManager._Instance.friendship[ii].Id == DataManager._Instance.book[i].FriendD)
									{
										GameObject pre2 = GameObject.Instantiate(SciencePanelmanager.SciencePanelview.ShowText, SciencePanelmanager.SciencePanelview.Show02Content.transform) as GameObject;
										pre2.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(568) + Tools.StrHin(Tools.FriendName(DataManager._Instance.friendship[ii].FriendId)) + " " + Tools.StrHin(598) + DataManager._Instance.friendship[ii].Lv + Tools.StrHin(33);
										for (int iu = 0; iu < UiManager._Instance.playerdata.Frienddata.Count; iu++)
										{
											if (UiManager._Instance.playerdata.Frienddata[iu].Id == DataManager._Instance.friendship[ii].FriendId)
											{
												if (UiManager._Instance.playerdata.Frienddata[iu].Lv < DataManager._Instance.friendship[ii].Lv)
                                                {
													pre2.transform.Find("Text").GetComponent<Text>().color = Color.red;
												}
												else
                                                {
													pre2.transform.Find("Text").GetComponent<Text>().color = Color.green;
												}
												break;
											}
										}
										break;
									}
								}							
							}
						}
						
					}

				}
            }
        }
    }
    #endregion

    #region 销毁物资

    /// <summary>
    /// Counting upward while calling Destroy works because Unity defers the removal to the end of
    /// the frame. Indices and childCount therefore stay stable during the loop, and code running
    /// later in the same frame still sees these children.
    /// </summary>
    public void CancelProp()
    {
        for (int i = 0; i < SciencePanelmanager.SciencePanelview.PropShow.transform.childCount; i++)
        {
            Destroy(SciencePanelmanager.SciencePanelview.PropShow.transform.GetChild(i).gameObject);
        }
    }
    /// <summary>
    /// Clears the material cells of PropShow01. Refresh(int) and RePropShow both call it before
    /// refilling.
    /// </summary>
    public void CancelPropItem()
    {
        for (int i = 0; i < SciencePanelmanager.SciencePanelview.Show01Content.transform.childCount; i++)
        {
            Destroy(SciencePanelmanager.SciencePanelview.Show01Content.transform.GetChild(i).gameObject);
        }
    }
    /// <summary>
    /// Clears the requirement lines of PropShow02 in the same deferred way.
    /// </summary>
    public void CancelPropText()
    {
        for (int i = 0; i < SciencePanelmanager.SciencePanelview.Show02Content.transform.childCount; i++)
        {
            Destroy(SciencePanelmanager.SciencePanelview.Show02Content.transform.GetChild(i).gameObject);
        }
    }
    #endregion

    #region 销毁建筑技术

    /// <summary>
    /// Clears the build-tab item grid. Only the build branch of Refresh(int) calls it.
    /// </summary>
    public void CancelBuild()
    {
        for (int i = 0; i < SciencePanelmanager.SciencePanelview.BuildShow.transform.childCount; i++)
        {
            Destroy(SciencePanelmanager.SciencePanelview.BuildShow.transform.GetChild(i).gameObject);
        }
    }
    /// <summary>
    /// Clears the build detail cells. ReBuildShow calls it itself, so it can be used without a
    /// prior Refresh.
    /// </summary>
    public void CancelBuildItem()
    {
        for (int i = 0; i < SciencePanelmanager.SciencePanelview.BuildContent.transform.childCount; i++)
        {
            Destroy(SciencePanelmanager.SciencePanelview.BuildContent.transform.GetChild(i).gameObject);
        }
    }

    #endregion

    /// <summary>
    /// Replaces the player's tracking list with the prop slots of the isBuild row. It does nothing
    /// unless isBuild is positive.
    /// </summary>
    public void BTr()
    {
        if (isBuild>0)
        {
            // The list is cleared only when it is non-empty, and both branches fill it the same
            // way. Either way, mytrack ends up holding just this row's slots.
            if (UiManager._Instance.playerdata.mytrack.Count>0)
            {
                UiManager._Instance.playerdata.mytrack.Clear();
                for (int i = 0; i < DataManager._Instance.book.Count; i++)
                {
                    if (DataManager._Instance.book[i].Id==isBuild)
                    {
                        // Tra receives the row's NameTX as stored, without passing it through
                        // StrHin.
                        UiManager._Instance.playerdata.AcctonArchive[0].Tra = DataManager._Instance.book[i].NameTX;
                        // Slots are added in order A to F, skipping Ids of 0 or less. Example: A =
                        // (7, 2), B = 0 and C = (9, 1) give mytrack [(7, 2), (9, 1)].
                        if (DataManager._Instance.book[i].PropAId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id=DataManager._Instance.book[i].PropAId;
                            trp.Num = DataManager._Instance.book[i].PropAQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }
                        if (DataManager._Instance.book[i].PropBId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropBId;
                            trp.Num = DataManager._Instance.book[i].PropBQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }

                        if (DataManager._Instance.book[i].PropCId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropCId;
                            trp.Num = DataManager._Instance.book[i].PropCQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }

                        if (DataManager._Instance.book[i].PropDId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropDId;
                            trp.Num = DataManager._Instance.book[i].PropDQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }
                        if (DataManager._Instance.book[i].PropEId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropEId;
                            trp.Num = DataManager._Instance.book[i].PropEQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }
                        if (DataManager._Instance.book[i].PropFId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropFId;
                            trp.Num = DataManager._Instance.book[i].PropFQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }


                        // Only the first row with a matching Id is tracked.
                        break;
                    }

                }
            }
            else
            {
                for (int i = 0; i < DataManager._Instance.book.Count; i++)
                {
                    if (DataManager._Instance.book[i].Id == isBuild)
                    {
                        UiManager._Instance.playerdata.AcctonArchive[0].Tra = DataManager._Instance.book[i].NameTX;
                        if (DataManager._Instance.book[i].PropAId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropAId;
                            trp.Num = DataManager._Instance.book[i].PropAQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }
                        if (DataManager._Instance.book[i].PropBId > 0)
                        {

                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropBId;
                            trp.Num = DataManager._Instance.book[i].PropBQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }

                        if (DataManager._Instance.book[i].PropCId > 0)
                        {

                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropCId;
                            trp.Num = DataManager._Instance.book[i].PropCQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }

                        if (DataManager._Instance.book[i].PropDId > 0)
                        {

                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropDId;
                            trp.Num = DataManager._Instance.book[i].PropDQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }
                        if (DataManager._Instance.book[i].PropEId > 0)
                        {

                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropEId;
                            trp.Num = DataManager._Instance.book[i].PropEQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }
                        if (DataManager._Instance.book[i].PropFId > 0)
                        {

                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropFId;
                            trp.Num = DataManager._Instance.book[i].PropFQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }

                        break;
                    }
                }
            }
            // The main panel refreshes its tracking display and the account is saved through
            // Tools.UpdateAccount. This also happens when no row matched, in which case mytrack is
            // left empty.
            UiManager._Instance.MainPanelManager.MainPanelctrl.SysTra();
            Tools.UpdateAccount(DataManager._Instance.Curret);
        }
    }
    /// <summary>
    /// Same tracking flow as BTr, keyed on isProp. The one difference is that Tra receives
    /// Tools.PropName(IconId) instead of the row's NameTX.
    /// </summary>
    public void PTr()
    {
        if (isProp>0)
        {
            // As in BTr, clearing matters only for a non-empty list, and afterwards the list holds
            // just the selected row's slots A to F.
            if (UiManager._Instance.playerdata.mytrack.Count > 0)
            {
                UiManager._Instance.playerdata.mytrack.Clear();
                for (int i = 0; i < DataManager._Instance.book.Count; i++)
                {
                    if (DataManager._Instance.book[i].Id == isProp)
                    {
                        UiManager._Instance.playerdata.AcctonArchive[0].Tra = Tools.PropName(DataManager._Instance.book[i].IconId);
                        if (DataManager._Instance.book[i].PropAId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropAId;
                            trp.Num = DataManager._Instance.book[i].PropAQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }
                        if (DataManager._Instance.book[i].PropBId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropBId;
                            trp.Num = DataManager._Instance.book[i].PropBQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }

                        if (DataManager._Instance.book[i].PropCId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropCId;
                            trp.Num = DataManager._Instance.book[i].PropCQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }

                        if (DataManager._Instance.book[i].PropDId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropDId;
                            trp.Num = DataManager._Instance.book[i].PropDQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }
                        if (DataManager._Instance.book[i].PropEId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropEId;
                            trp.Num = DataManager._Instance.book[i].PropEQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }
                        if (DataManager._Instance.book[i].PropFId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropFId;
                            trp.Num = DataManager._Instance.book[i].PropFQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }


                        // Stops after the first row whose Id equals isProp.
                        break;
                    }

                }
            }
            else
            {
                for (int i = 0; i < DataManager._Instance.book.Count; i++)
                {
                    if (DataManager._Instance.book[i].Id == isProp)
                    {
                        UiManager._Instance.playerdata.AcctonArchive[0].Tra = Tools.PropName(DataManager._Instance.book[i].IconId);
                        if (DataManager._Instance.book[i].PropAId > 0)
                        {
                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropAId;
                            trp.Num = DataManager._Instance.book[i].PropAQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }
                        if (DataManager._Instance.book[i].PropBId > 0)
                        {

                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropBId;
                            trp.Num = DataManager._Instance.book[i].PropBQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }

                        if (DataManager._Instance.book[i].PropCId > 0)
                        {

                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropCId;
                            trp.Num = DataManager._Instance.book[i].PropCQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }

                        if (DataManager._Instance.book[i].PropDId > 0)
                        {

                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropDId;
                            trp.Num = DataManager._Instance.book[i].PropDQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }
                        if (DataManager._Instance.book[i].PropEId > 0)
                        {

                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropEId;
                            trp.Num = DataManager._Instance.book[i].PropEQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }
                        if (DataManager._Instance.book[i].PropFId > 0)
                        {

                            TrackP trp = new TrackP();
                            trp.Id = DataManager._Instance.book[i].PropFId;
                            trp.Num = DataManager._Instance.book[i].PropFQTY;
                            UiManager._Instance.playerdata.mytrack.Add(trp);
                        }

                        break;
                    }
                }
            }
            // Runs whenever isProp is positive, whether or not a row matched, so the main panel
            // and saved account always reflect the list just built.
            UiManager._Instance.MainPanelManager.MainPanelctrl.SysTra();
            Tools.UpdateAccount(DataManager._Instance.Curret);
        }
    }
}
