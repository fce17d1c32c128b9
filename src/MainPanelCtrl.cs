/*
 * Drives the main game HUD from the save record UiManager._Instance.playerdata.AcctonArchive[0]
 * and the tables in DataManager._Instance. It writes resource counters, bars, shortcut slots and
 * the held-item icon, routes the action buttons to panel openers chosen by Opt, and walks the
 * guide step chain. Init must run first, because the HUD methods all reach the view through the
 * MainPanelmanager it caches. Refresh is the full redraw and ends in MDiaryR, which can call
 * NextDiary; NextDiary calls Tools.UpdateAccount through DiaryRr and redraws with DiaryR, and that
 * pair can step through several already-met steps in one go. Opt, fish, type and GuideTask are
 * state shared between the action handlers, and Skill toggles type.
 */
using System;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json.Linq;
using UnityEngine.SceneManagement;

public class MainPanelCtrl : MonoBehaviour
{
    public bool isLand = true;
    public bool isPointerDown = true;
    /// <summary>
    /// Read and cleared only by BackMap. The first BackMap call hides the map name banner; every
    /// later call leaves it alone.
    /// </summary>
    public bool isMap = true; //是否播过地图动画
    /// <summary>
    /// Null until Init runs. It is taken from this same GameObject and is the route to
    /// MainPanelview for every HUD write below, so any HUD method called before Init throws.
    /// </summary>
    public MainPanelManager MainPanelmanager;
    /// <summary>
    /// Skill flips it after each SkillRelease call. When it is false, most action handlers first
    /// call SkillRelease(false) and set it back to true, so the action they start sees it true.
    /// </summary>
    private bool type = true;

    public GameObject Temp;
    /// <summary>
    /// Picks the branch in RefTool, PlayerGo and PlayerSail. Nothing in this class assigns it. A
    /// value with no branch does nothing in those methods apart from closing the read panel.
    /// </summary>
    public int Opt;
    RaycastHit hit;
    /// <summary>
    /// Scratch reference to the button ShowBtn instantiated last. It still points at that object
    /// after the call ends.
    /// </summary>
    GameObject temp;
    /// <summary>
    /// Current beam length used by LongPress. It persists between calls so the beam can lengthen
    /// over successive frames, and nothing in this class resets it.
    /// </summary>
    public float longPress;
    /// <summary>
    /// Chooses the fishing step for Opt 11 in PlayerGo: 0 and 2 act, 1 and 3 do nothing. Any
    /// nonzero value also makes Skill return before it toggles anything.
    /// </summary>
    public int fish;
    /// <summary>
    /// Task id shown in the guide area once no guide entry has the current GuideId. 0 puts
    /// Tools.StrHin(620) in all three guide texts instead.
    /// </summary>
    public int GuideTask;
    /// <summary>
    /// While true, PlayerGo returns at once, before it even closes the read panel.
    /// </summary>
    public bool isMove;
    /// <summary>
    /// Copied into MakePanelctrl.Type each time Make opens the make panel, in all three of its
    /// branches.
    /// </summary>
    public int Type;

    /// <summary>
    /// 冲突
    /// </summary>
    private bool Lxcc;
    /// <summary>
    /// Must run before the HUD methods, since they all go through MainPanelmanager. GetComponent
    /// looks only on this GameObject and returns null if the MainPanelManager sits elsewhere.
    /// </summary>
    public void Init()
    {
        MainPanelmanager = this.gameObject.GetComponent<MainPanelManager>();
    }

    public void Start()
    {
        Debug.Log(1);
        // The reward ad is preloaded on every platform except the Windows editor and the Windows
        // standalone player. Other editors, such as the macOS editor, still take this branch.
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.WindowsPlayer)//非编辑器电脑状态下加载广告
        {
            // The Example component is fetched from UiManager's Canvas. Only loading happens here;
            // DAsleep is the shown place where the ad is shown.
            UiManager._Instance.Canvas.GetComponent<Example>().LoadExpressRewardAd();
        }
    }
    /// <summary>
    /// 建造权限控制
    /// </summary>
    public void BuildControl()
    {
        // Only map id 100 shows the build button. Every other MapId hides it.
        if (UiManager._Instance.playerdata.MapId == 100) //建造权限控制
        {
            MainPanelmanager.MainPanelview.BuildBtn.gameObject.SetActive(true);
        }
        else
        {
            MainPanelmanager.MainPanelview.BuildBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// An argument of 1 hides the whole panel. Any other value shows it and rewrites counters and
    /// bars through NumRefresh rather than the full Refresh. Shortcut slots, the held-item icon and
    /// the guide text therefore keep whatever they showed last.
    /// </summary>
    public void IsSleep(int i)
    {
        if (i == 1)
        {
            this.gameObject.SetActive(false);
        }
        else
        {
            this.gameObject.SetActive(true);
            NumRefresh();
        }
    }

    public void MapName()
    {
        // Linear search of the map table for the player's MapId. When nothing matches, the label
        // is not touched and BackMap is not scheduled. The loop stops at the first match.
        for (int i = 0; i < DataManager._Instance.map.Count; i++)
        {
            if (DataManager._Instance.map[i].Id == UiManager._Instance.playerdata.MapId)
            {
                // The label text sits on a child named Text under MapName. If that child is
                // missing, Find returns null and the line throws.
                MainPanelmanager.MainPanelview.MapName.gameObject.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.map[i].NameTX);
                // Invoke finds the method by its string name, so renaming BackMap stops the banner
                // from hiding without any compile error. The banner stays up for 1.5 seconds after
                // the text is set.
                Invoke("BackMap",1.5f);
                break;
            }
        }
    }

    /// <summary>
    /// Hides the MapName banner at most once per component lifetime. The first call clears isMap,
    /// so later calls do nothing. MapName never turns the banner back on, so in the shown code it
    /// stays hidden after that.
    /// </summary>
    public void BackMap()
    {
        if(isMap)
        {

            isMap = false;
            MainPanelmanager.MainPanelview.MapName.gameObject.SetActive(false);
        }
    }


    public void Back()
    {
        // Only deactivates this HUD object. IsSleep with any value other than 1 shows it again.
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Switches from the HUD into building mode, in this order. Camera motion is stopped and a
    /// mounted player is dismounted. The body buttons are closed and the HUD is hidden. The build
    /// flag is set, then the build panel is created and refreshed. Finally the player's three
    /// sphere colliders are disabled and any ND children of the current target are removed.
    /// </summary>
    public void BuildPanel()
    {
        // Stops MainCameraNove movement. Nothing in this class sets isCameraMove back to true.
        Camera.main.GetComponent<MainCameraNove>().isCameraMove = false;
        // Ride toggles the mount state, so it is called only while isplayerMount is 1 and here it
        // dismounts. The exception is a Car of 0: then Ride requests the AccoutDes panel instead
        // and leaves the mount state as it was.
        if (UiManager._Instance.isplayerMount == 1)
        {
            // 下坐骑
            Ride();
        }
        // BtnTrue hides the body buttons and sets ScaleAndMove.istrue to false. The next line sets
        // it back to true, so istrue ends up true.
        BtnTrue();
        Camera.main.GetComponent<ScaleAndMove>().istrue = true;
        this.Back();
        UiManager._Instance.isBuild = true;
        // InitBuildPanel runs before BuildPanelctrl.Refresh, so Refresh is called only after the
        // panel has been created.
        UiManager._Instance.InitBuildPanel();
        UiManager._Instance.BuildPanelManager.BuildPanelctrl.Refresh();
        // Turns off the sphere collider on the player and on its children Find and Body. Both
        // children must exist, or Find returns null and the call throws. Nothing in this class
        // re-enables these colliders.
        UiManager._Instance.player.GetComponent<SphereCollider>().enabled = false;
        UiManager._Instance.player.gameObject.transform.Find("Find").gameObject.transform.GetComponent<SphereCollider>().enabled = false;
        UiManager._Instance.player.gameObject.transform.Find("Body").gameObject.transform.GetComponent<SphereCollider>().enabled = false;
        // Removes every child named ND from the object the player currently targets. Destroy takes
        // effect at the end of the frame, so childCount and the child indices stay stable while
        // the loop runs, and every match is reached.
        if (UiManager._Instance.player.GetComponent<PlayerMoveAi>().go != null)
        {
            for (int i = 0; i < UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.childCount; i++)
            {
                if (UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.GetChild(i).name == "ND")
                {
                    GameObject.Destroy(UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.transform.GetChild(i).gameObject);
                }
            }
        }

    }

    /// <summary>
    /// 标记
    /// </summary>
    public void label()
    {
    }


    /// <summary>
    /// 移除多余的按钮
    /// </summary>
    public void BtnEliminate()
    {
        // Destroy is deferred to the end of the frame. childCount therefore does not shrink inside
        // the loop, and every child is reached. Buttons that ShowBtn adds in the same frame sit
        // beside the doomed ones until the frame ends.
        for (int i = 0; i < MainPanelmanager.MainPanelview.ObjBtnBox.transform.childCount; i++)
        {
            GameObject.Destroy(MainPanelmanager.MainPanelview.ObjBtnBox.transform.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Rebuilds the row of body buttons for button id str from the btn table, where several entries
    /// can share one id. With isTrue false, entries of Type 4 are skipped; with isTrue true, every
    /// matching entry is shown. At most four buttons are made, laid out left to right at y = -300
    /// inside ObjBtnBox.
    /// </summary>
    public void ShowBtn(int str, bool isTrue)
    {
        // Old buttons are cleared first, so calling this again replaces the row instead of adding
        // a second one.
        BtnEliminate();

        int Numb = 0;
        float width = 0;

        // Horizontal gap between neighbouring buttons, in the box's local units.
        float spacingX = 30;

        MainPanelmanager.MainPanelview.ObjBtnBox.SetActive(true);
        for (int i = 0; i < DataManager._Instance.btn.Count; i++)
        {
            if (str == DataManager._Instance.btn[i].Id)
            {
                // An entry of Type 4 with isTrue false falls through both branches and is not
                // counted, so it does not take one of the four places.
                if (isTrue == false && DataManager._Instance.btn[i].Type != 4)
                {
                    Numb++;
                    // The copy is created as a child of ObjBtnBox, so the localPosition set below
                    // is relative to the box.
                    temp = GameObject.Instantiate(MainPanelmanager.MainPanelview.BodyBtnItem, MainPanelmanager.MainPanelview.ObjBtnBox.transform);
                    temp.transform.Find("Name").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.btn[i].Name);
                    temp.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.btn[i].IconId);
                    // The BodyBtnItem component is added at runtime, and its Init runs before any
                    // of its fields are set. str and Type come from the table entry, and the
                    // countdown button starts hidden.
                    temp.AddComponent<BodyBtnItem>();
                    temp.GetComponent<BodyBtnItem>().Init();
                    temp.GetComponent<BodyBtnItem>().str = DataManager._Instance.btn[i].Id;
                    temp.GetComponent<BodyBtnItem>().Type = DataManager._Instance.btn[i].Type;
                    temp.GetComponent<BodyBtnItem>().CountDownBtn.gameObject.SetActive(false);
                    // Each button is offset by its own width plus spacingX. Example with width
                    // 100: buttons at x = 0, 130, 260.
                    width = temp.GetComponent<RectTransform>().rect.width;
                    temp.transform.localPosition = new Vector3((Numb - 1) * (width + spacingX), -300, 0);
                    // ShowBtn sets BodyStr to 1 on every button it makes. BtnFalse later sets it
                    // to 2 on each child of the box.
                    temp.GetComponent<BodyBtnItem>().BodyStr = 1;
                }
                else if (isTrue == true)
                {
                    // Same build steps as the branch above, taken for every matching entry when
                    // isTrue is set, Type 4 included.
                    Numb++;
                    temp = GameObject.Instantiate(MainPanelmanager.MainPanelview.BodyBtnItem, MainPanelmanager.MainPanelview.ObjBtnBox.transform);
                    temp.transform.Find("Name").GetComponent<Text>().text = Tools.StrHin(DataManager._Instance.btn[i].Name);
                    temp.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.btn[i].IconId);
                    temp.AddComponent<BodyBtnItem>();
                    temp.GetComponent<BodyBtnItem>().Init();
                    temp.GetComponent<BodyBtnItem>().str = DataManager._Instance.btn[i].Id;
                    temp.GetComponent<BodyBtnItem>().Type = DataManager._Instance.btn[i].Type;
                    temp.GetComponent<BodyBtnItem>().CountDownBtn.gameObject.SetActive(false);
                    width = temp.GetComponent<RectTransform>().rect.width;
                    temp.transform.localPosition = new Vector3((Numb - 1) * (width + spacingX), -300, 0);
                    temp.GetComponent<BodyBtnItem>().BodyStr = 1;
                }
                // The check runs only on matching entries. Once the fourth button exists the scan
                // stops, and any further matches in the table are not shown.
                if (Numb == 4)
                {
                    break;
                }
            }
        }

        // Centers the row under the box by shifting it back by half the row span. Example: three
        // buttons of width 100 give a span of 260, so the box moves to x = -130. With no match,
        // Numb is 0 and width is 0, so the box ends at x = 15.
        MainPanelmanager.MainPanelview.ObjBtnBox.transform.localPosition = new Vector3(-((Numb - 1) * (width + spacingX) / 2), -409, 0);
        Numb = 0;
    }

    /// <summary>
    /// BtnClose;
    /// </summary>
    public void BtnFalse()
    {
        // Acts only while the box is active in the hierarchy. Every child must carry a
        // BodyBtnItem. Children made by ShowBtn always do; any other child parented there makes
        // GetComponent return null and the line throw.
        if (MainPanelmanager.MainPanelview.ObjBtnBox.activeInHierarchy)
        {
            for (int i = 0; i < MainPanelmanager.MainPanelview.ObjBtnBox.transform.childCount; i++)
            {
                MainPanelmanager.MainPanelview.ObjBtnBox.transform.GetChild(i).GetComponent<BodyBtnItem>().BodyStr = 2;
            }
        }
    }

    public void BtnTrue()
    {
        // Hides the body buttons without destroying them and clears ScaleAndMove.istrue on the
        // main camera. ShowBtn reactivates the box but rebuilds the buttons first.
        MainPanelmanager.MainPanelview.ObjBtnBox.gameObject.SetActive(false);
        Camera.main.GetComponent<ScaleAndMove>().istrue = false;
    }

    public void Set()
    {
        // As in most openers in this class, a read panel reported by UiManager is closed through
        // its controller before the new panel is created.
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        UiManager._Instance.InitSetPanel();
    }

    public void WMap()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        UiManager._Instance.InitWMapPanel();
    }

    /// <summary>
    /// Writes the resource counters, name, level, HP and power bars and the experience fill, the
    /// same as the first half of Refresh. It does not touch the pack-full notice, the held-item
    /// icon, the shortcuts or the guide.
    /// </summary>
    public void NumRefresh()
    {
        Eliminate();
        // Shows Application.targetFrameRate, which is the configured frame-rate cap, not a
        // measured rate.
        MainPanelmanager.MainPanelview.Fps.text = Application.targetFrameRate.ToString();
        // Every value comes from the first archive entry, so an empty AcctonArchive makes this
        // line throw.
        MainPanelmanager.MainPanelview.Food.text = UiManager._Instance.playerdata.AcctonArchive[0].Food.ToString();
        MainPanelmanager.MainPanelview.Ore.text = UiManager._Instance.playerdata.AcctonArchive[0].Ore.ToString();
        MainPanelmanager.MainPanelview.Wood.text = UiManager._Instance.playerdata.AcctonArchive[0].Wood.ToString();
        MainPanelmanager.MainPanelview.Gold.text = UiManager._Instance.playerdata.AcctonArchive[0].Gold.ToString();
        MainPanelmanager.MainPanelview.Crystal.text = UiManager._Instance.playerdata.AcctonArchive[0].Crystal.ToString();
        MainPanelmanager.MainPanelview.Name.text = UiManager._Instance.playerdata.AcctonArchive[0].PlayerName.ToString();
        MainPanelmanager.MainPanelview.Lv.text = UiManager._Instance.playerdata.AcctonArchive[0].LV.ToString();
        // A bar value is current over maximum, computed as floats. For example, Hp 30 with MaxHp
        // 120 gives 0.25. A maximum of 0 gives float division by zero, which yields infinity or
        // NaN rather than an exception.
        MainPanelmanager.MainPanelview.Hp.value = (float)UiManager._Instance.playerdata.AcctonArchive[0].Hp / (float)UiManager._Instance.playerdata.AcctonArchive[0].MaxHp;
        MainPanelmanager.MainPanelview.Ep.value = (float)UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower / (float)UiManager._Instance.playerdata.AcctonArchive[0].MaxPlayerPower;
        // The text reads current, then " / ", then maximum; for example, 30 / 120.
        MainPanelmanager.MainPanelview.HpNumShow.text = UiManager._Instance.playerdata.AcctonArchive[0].Hp.ToString() + " / " + UiManager._Instance.playerdata.AcctonArchive[0].MaxHp.ToString();
        MainPanelmanager.MainPanelview.EpNumShow.text = UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower.ToString() + " / " + UiManager._Instance.playerdata.AcctonArchive[0].MaxPlayerPower.ToString();
        // Below the level cap, the experience image fills to at most 0.495 of its length. For
        // example, Exp 50 of MaxExp 200 gives 0.25 × 0.495 = 0.12375. At or above MaxLV the fill
        // is pinned at 0.495.
        if (UiManager._Instance.playerdata.AcctonArchive[0].LV < UiManager._Instance.playerdata.AcctonArchive[0].MaxLV)
        {
            MainPanelmanager.MainPanelview.Exp.fillAmount = (((float)UiManager._Instance.playerdata.AcctonArchive[0].Exp / (float)UiManager._Instance.playerdata.AcctonArchive[0].MaxExp)) * 0.495f;
        }
        else
        {
            MainPanelmanager.MainPanelview.Exp.fillAmount = 0.495f;
        }

    }

    /// <summary>
    /// Sets the held-item icon for Opt 0 only. The archive's equipped weapon id must exist both in
    /// the weapon table and in the player's AcctonWeapon list. The inner break ends the owned-list
    /// search, and the outer break ends the table search whether or not an owned match was found.
    /// An unowned weapon therefore leaves the icon as it was.
    /// </summary>
    public void TcObj()
    {
        if (Opt == 0)
        {
            for (int i = 0; i < DataManager._Instance.weapon.Count; i++)
            {
                if (DataManager._Instance.weapon[i].Id == UiManager._Instance.playerdata.AcctonArchive[0].Weapon)
                {
                    for (int j = 0; j < UiManager._Instance.playerdata.AcctonWeapon.Count; j++)
                    {
                        if (UiManager._Instance.playerdata.AcctonWeapon[j].Id == UiManager._Instance.playerdata.AcctonArchive[0].Weapon)
                        {
                            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(DataManager._Instance.weapon[i].IconId);
                            // Tools.PlayerHold runs only when the weapon is both in the table and
                            // owned.
                            Tools.PlayerHold();
                            break;
                        }
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Sets ToolProp from Opt. Opt 0 and 1 show the equipped weapon's icon and Opt 2 and 11 the
    /// equipped tool's, each only if the player owns it, and each calls Tools.PlayerHold. Most
    /// other values set a fixed icon id and empty the NJ fill; Opt 18 and 19 do so only when the
    /// target reports isGoods. Opt 21, values above 25 and negative values change nothing.
    /// </summary>
    public void RefTool()
    {
        if (Opt == 0)
        {
            for (int i = 0; i < DataManager._Instance.weapon.Count; i++)
            {
                if (DataManager._Instance.weapon[i].Id == UiManager._Instance.playerdata.AcctonArchive[0].Weapon)
                {
                    for (int j = 0; j < UiManager._Instance.playerdata.AcctonWeapon.Count; j++)
                    {
                        if (UiManager._Instance.playerdata.AcctonWeapon[j].Id == UiManager._Instance.playerdata.AcctonArchive[0].Weapon)
                        {
                            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(DataManager._Instance.weapon[i].IconId);
                            Tools.PlayerHold();
                            break;
                        }
                    }
                    break;
                }
            }
        }
        else if (Opt == 1)
        {
            for (int i = 0; i < DataManager._Instance.weapon.Count; i++)
            {
                if (DataManager._Instance.weapon[i].Id == UiManager._Instance.playerdata.AcctonArchive[0].Weapon)
                {
                    for (int j = 0; j < UiManager._Instance.playerdata.AcctonWeapon.Count; j++)
                    {
                        if (UiManager._Instance.playerdata.AcctonWeapon[j].Id == UiManager._Instance.playerdata.AcctonArchive[0].Weapon)
                        {
                            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(DataManager._Instance.weapon[i].IconId);
                            Tools.PlayerHold();
                            break;
                        }
                    }
                    break;
                }
            }
        }
        else if (Opt == 2)
        {
            // Same two-step match as the weapon branches, keyed on the archive's Tool id against
            // the tool table and the player's AcctonTool list.
            for (int i = 0; i < DataManager._Instance.tool.Count; i++)
            {
                if (DataManager._Instance.tool[i].Id == UiManager._Instance.playerdata.AcctonArchive[0].Tool)
                {
                    for (int j = 0; j <UiManager._Instance.playerdata.AcctonTool.Count; j++)
                    {
                        if (UiManager._Instance.playerdata.AcctonTool[j].Id == UiManager._Instance.playerdata.AcctonArchive[0].Tool)
                        {
                            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(DataManager._Instance.tool[i].IconId);
                            Tools.PlayerHold();
                            break;
                        }

                    }
                    break;
                }
            }
        }
        else if (Opt == 3)
        {
            // The fixed-icon branches do not call Tools.PlayerHold. They only swap the icon and
            // set the NJ fill to 0.
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(102);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 4)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(101);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 5)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(104);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 6)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(217);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 7)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(101);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 8)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(100);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 9)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(102);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 10)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(103);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 11)
        {
            for (int i = 0; i < DataManager._Instance.tool.Count; i++)
            {
                if (DataManager._Instance.tool[i].Id == UiManager._Instance.playerdata.AcctonArchive[0].Tool)
                {
                    for (int j = 0; j < UiManager._Instance.playerdata.AcctonTool.Count; j++)
                    {
                        if (UiManager._Instance.playerdata.AcctonTool[j].Id == UiManager._Instance.playerdata.AcctonArchive[0].Tool)
                        {
                            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(DataManager._Instance.tool[i].IconId);
                            Tools.PlayerHold();
                            break;
                        }
                    }
                    break;
                }
            }
        }
        else if (Opt == 12)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(211);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 13)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(101);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 14)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(209);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 15)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(101);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 16)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(101);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 17)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(103);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 18)
        {
            // Needs a current target: PlayerMoveAi.go must be set and carry a ShopNpcMove,
            // otherwise this line throws. With isGoods false, the icon and NJ are left as they
            // were.
            if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<ShopNpcMove>().isGoods == true)
            {
                UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(103);
                MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
            }
        }
        else if (Opt == 19)
        {
            // Same rule as Opt 18, but it reads the Raise component on the target.
            if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<Raise>().isGoods == true)
            {
                UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(102);
                MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
            }
        }
        else if (Opt == 20)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(103);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 22)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(101);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 23)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(103);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 24)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(103);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
        else if (Opt == 25)
        {
            UiManager._Instance.MainPanelManager.MainPanelview.ToolProp.sprite = Tools.PlayerAccoutIcon(103);
            MainPanelmanager.MainPanelview.NJ.fillAmount = 0;
        }
    }

    /// <summary>
    /// Full HUD redraw in a fixed order: counters and bars, the pack-full notice, the held-item
    /// icon, both shortcut slots, then the guide text. MDiaryR comes last. It can advance the
    /// guide, and that path calls Tools.UpdateAccount through DiaryRr.
    /// </summary>
    public void Refresh()
    {
        Eliminate();
        MainPanelmanager.MainPanelview.Fps.text = Application.targetFrameRate.ToString();
        MainPanelmanager.MainPanelview.Food.text = UiManager._Instance.playerdata.AcctonArchive[0].Food.ToString();
        MainPanelmanager.MainPanelview.Ore.text = UiManager._Instance.playerdata.AcctonArchive[0].Ore.ToString();
        MainPanelmanager.MainPanelview.Wood.text = UiManager._Instance.playerdata.AcctonArchive[0].Wood.ToString();
        MainPanelmanager.MainPanelview.Gold.text = UiManager._Instance.playerdata.AcctonArchive[0].Gold.ToString();
        MainPanelmanager.MainPanelview.Crystal.text = UiManager._Instance.playerdata.AcctonArchive[0].Crystal.ToString();
        MainPanelmanager.MainPanelview.Name.text = UiManager._Instance.playerdata.AcctonArchive[0].PlayerName.ToString();
        MainPanelmanager.MainPanelview.Lv.text = UiManager._Instance.playerdata.AcctonArchive[0].LV.ToString();
        MainPanelmanager.MainPanelview.Hp.value = (float)UiManager._Instance.playerdata.AcctonArchive[0].Hp / (float)UiManager._Instance.playerdata.AcctonArchive[0].MaxHp;
        MainPanelmanager.MainPanelview.Ep.value = (float)UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower / (float)UiManager._Instance.playerdata.AcctonArchive[0].MaxPlayerPower;
        MainPanelmanager.MainPanelview.HpNumShow.text = UiManager._Instance.playerdata.AcctonArchive[0].Hp.ToString() + " / " + UiManager._Instance.playerdata.AcctonArchive[0].MaxHp.ToString();
        MainPanelmanager.MainPanelview.EpNumShow.text = UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower.ToString() + " / " + UiManager._Instance.playerdata.AcctonArchive[0].MaxPlayerPower.ToString();
        if (UiManager._Instance.playerdata.AcctonArchive[0].LV < UiManager._Instance.playerdata.AcctonArchive[0].MaxLV)
        {
            MainPanelmanager.MainPanelview.Exp.fillAmount = (((float)UiManager._Instance.playerdata.AcctonArchive[0].Exp / (float)UiManager._Instance.playerdata.AcctonArchive[0].MaxExp)) * 0.495f;
        }
        else
        {
            MainPanelmanager.MainPanelview.Exp.fillAmount = 0.495f;
        }
        // PackFull compares the size of the prop list with the archive's GridNumber.
        PackFull();

        RefTool();

        // A shortcut id of 0 means the slot is empty. The count text and sprite are cleared, and
        // the image colour is set to clear so nothing is drawn.
        if (UiManager._Instance.playerdata.AcctonArchive[0].ShortcutA == 0)
        {
            MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Text").gameObject.transform.GetComponent<Text>().text = null;
            MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Prop_A").gameObject.transform.GetComponent<Image>().sprite = null;
            MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Prop_A").gameObject.transform.GetComponent<Image>().color = Color.clear;
        }
        else
        {
            // Looks up the shortcut id in the prop table. If the player now holds none of that
            // prop, the slot is emptied both on screen and in the save record, so the next refresh
            // takes the empty path. Otherwise the slot shows the held count (for example, 3) and
            // the prop icon in white. An id missing from the table leaves the slot as it was.
            for (int i = 0; i < DataManager._Instance.prop.Count; i++)
            {
                if (UiManager._Instance.playerdata.AcctonArchive[0].ShortcutA == DataManager._Instance.prop[i].Id)
                {
                    if (Tools.NowPropNum(DataManager._Instance.prop[i].Id) == 0)
                    {
                        // Setting the archive field to 0 is how an emptied shortcut is forgotten.
                        // This method does not call Tools.UpdateAccount itself.
                        UiManager._Instance.playerdata.AcctonArchive[0].ShortcutA = 0;
                        MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Text").gameObject.transform.GetComponent<Text>().text = null;
                        MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Prop_A").gameObject.transform.GetComponent<Image>().sprite = null;
                        MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Prop_A").gameObject.transform.GetComponent<Image>().color = Color.clear;
                        break;
                    }
                    // Tools.NowPropNum is called twice for a shown slot: once for the zero test
                    // and once for the text.
                    MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Text").gameObject.transform.GetComponent<Text>().text = Tools.NowPropNum(DataManager._Instance.prop[i].Id).ToString();
                    MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Prop_A").gameObject.transform.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[i].IconId);
                    MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Prop_A").gameObject.transform.GetComponent<Image>().color = Color.white;
                    break;
                }
            }
        }

        // Slot B follows exactly the same rules as slot A, using the child Prop_B and the archive
        // field ShortcutB.
        if (UiManager._Instance.playerdata.AcctonArchive[0].ShortcutB == 0)
        {
            MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Text").gameObject.transform.GetComponent<Text>().text = null;
            MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Prop_B").gameObject.transform.GetComponent<Image>().sprite = null;
            MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Prop_B").gameObject.transform.GetComponent<Image>().color = Color.clear;
        }
        else
        {
            for (int i = 0; i < DataManager._Instance.prop.Count; i++)
            {
                if (UiManager._Instance.playerdata.AcctonArchive[0].ShortcutB == DataManager._Instance.prop[i].Id)
                {
                    if (Tools.NowPropNum(DataManager._Instance.prop[i].Id) == 0)
                    {
                        UiManager._Instance.playerdata.AcctonArchive[0].ShortcutB = 0;
                        MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Text").gameObject.transform.GetComponent<Text>().text = null;
                        MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Prop_B").gameObject.transform.GetComponent<Image>().sprite = null;
                        MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Prop_B").gameObject.transform.GetComponent<Image>().color = Color.clear;
                        break;
                    }
                    MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Text").gameObject.transform.GetComponent<Text>().text = Tools.NowPropNum(DataManager._Instance.prop[i].Id).ToString();
                    MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Prop_B").gameObject.transform.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[i].IconId);
                    MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Prop_B").gameObject.transform.GetComponent<Image>().color = Color.white;
                    break;
                }
            }
        }
        // Besides the guide text, MDiaryR also places the Shouz pointer and the guide arrow for
        // the current step.
        MDiaryR();
    }

    public void Eliminate()
    {
        // Blanks the five resource counters. NumRefresh and Refresh, the shown callers, write them
        // again straight after.
        MainPanelmanager.MainPanelview.Food.text = "";
        MainPanelmanager.MainPanelview.Ore.text = "";
        MainPanelmanager.MainPanelview.Wood.text = "";
        MainPanelmanager.MainPanelview.Gold.text = "";
        MainPanelmanager.MainPanelview.Crystal.text = "";
    }

    /// <summary>
    /// Turns the main camera 90 degrees in yaw and moves it sideways. Four calls bring both its yaw
    /// and its position back to where they started.
    /// </summary>
    public void Spin()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        // The offset direction uses the current yaw plus 45 degrees. Traced from yaw 0: cos 45°
        // and sin 45° are about 0.7071, so the camera moves by about (-20, 0, +20). At yaw 90 it
        // moves (+20, 0, +20), at 180 it moves (+20, 0, -20) and at 270 it moves (-20, 0, -20).
        // The four steps sum to zero.
        float x = Mathf.Cos((Camera.main.transform.eulerAngles.y + 45) * (Mathf.PI / 180)); //余弦
        float z = Mathf.Sin((Camera.main.transform.eulerAngles.y + 45) * (Mathf.PI / 180)); //正弦
        //获取摄像机的X、Z坐标  
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x - 28.28f * x, Camera.main.transform.position.y, Camera.main.transform.position.z + 28.28f * z);
        // The yaw is raised only after the move, so the move always uses the yaw from before this
        // turn.
        Camera.main.transform.eulerAngles = new Vector3(Camera.main.transform.eulerAngles.x, Camera.main.transform.eulerAngles.y + 90, Camera.main.transform.eulerAngles.z);
    }

    public void PlayerAccout()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }


        // In the scene named Map201 the AccoutDes panel is not opened, although the read panel has
        // already been closed above.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Map201")
        {
            return;
        }

        UiManager._Instance.InitAccoutDesPanel();

    }

    public void Architecture()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        // The science panel is created first, then its content is rebuilt with ReScience.
        UiManager._Instance.InitSciencePanel();
        UiManager._Instance.SciencePanelManager.SciencePanelctrl.ReScience();
    }

    public void Joystick()
    {
        GameObject _Player = UiManager._Instance.player;
        // Hands the HUD's Joystick component to the player's PlayerMoveAi as its end field, then
        // calls PlayerMoveAi.Init after that field is set.
        _Player.GetComponent<PlayerMoveAi>().end = MainPanelmanager.MainPanelview.Joystick.GetComponent<Joystick>();
        _Player.GetComponent<PlayerMoveAi>().Init();
    }

    /// <summary>
    /// Opens the pack: the panel is created, PackOpen is set, the content is refreshed and any
    /// selection is cancelled. RefreshTwo runs through Delay 0.05 seconds later, on a later frame
    /// than these calls.
    /// </summary>
    public void Pack()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        UiManager._Instance.InitPackPanel();
        UiManager._Instance.PackOpen = true;
        UiManager._Instance.PackPanelManager.PackPanelctrl.Refresh();
        UiManager._Instance.PackPanelManager.PackPanelctrl.Cancel();
        // The string must match the Delay method name. Storing makes the same call with a 0.01
        // second delay instead.
        Invoke("Delay", 0.05f);
    }

    public void UseA()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        // With slot A empty (0), Tools.HinPanel shows text 504 and nothing is used. Otherwise the
        // stored prop id goes to Tools.PlayerUseTwo together with the archive's GridNumber. The
        // slot display is not redrawn in this method.
        if (UiManager._Instance.playerdata.AcctonArchive[0].ShortcutA == 0)
        {
            Tools.HinPanel(Tools.StrHin(504));
        }
        else
        {
            Tools.PlayerUseTwo(UiManager._Instance.playerdata.AcctonArchive[0].ShortcutA, UiManager._Instance.playerdata.AcctonArchive[0].GridNumber);
        }
    }

    public void UseB()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        // Slot B takes exactly the same path as slot A, reading ShortcutB.
        if (UiManager._Instance.playerdata.AcctonArchive[0].ShortcutB == 0)
        {
            Tools.HinPanel(Tools.StrHin(504));
        }
        else
        {
            Tools.PlayerUseTwo(UiManager._Instance.playerdata.AcctonArchive[0].ShortcutB, UiManager._Instance.playerdata.AcctonArchive[0].GridNumber);
        }
    }


    public void SailAttL()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        // Calls ShipAtt with 2 on the ShipAi of the player's child Ship; SailAttR passes 3 and
        // SailAttP passes 1. The player must have a child named Ship, or Find returns null and the
        // call throws.
        UiManager._Instance.player.transform.Find("Ship").gameObject.GetComponent<ShipAi>().ShipAtt(2);
    }

    public void SailAttR()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        UiManager._Instance.player.transform.Find("Ship").gameObject.GetComponent<ShipAi>().ShipAtt(3);
    }

    public void SailAttP()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        UiManager._Instance.player.transform.Find("Ship").gameObject.GetComponent<ShipAi>().ShipAtt(1);
    }

    /// <summary>
    /// Smaller dispatch on Opt than PlayerGo: 2 runs ShipWork, 3 TaskOpen, 6 Into, 10 Pedlar, 12
    /// ReBuild and 23 RecNpc. Unlike PlayerGo, it has no isMove guard and never dismounts. Opt 0,
    /// Opt 1 and unlisted values only close the read panel.
    /// </summary>
    public void PlayerSail()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        if (Opt == 0)
        {
        }
        else if (Opt == 1)
        {
        }
        else if (Opt == 2)
        {
            // Shared pre-step in these branches. If Skill left type false, SkillRelease(false)
            // runs and type goes back to true before the action starts.
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }

            // Where PlayerGo's Opt 2 calls PlayerWork, this path calls ShipWork on the same
            // PlayerMoveAi.
            UiManager._Instance.player.GetComponent<PlayerMoveAi>().ShipWork();
        }
        else if (Opt == 3)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            TaskOpen();
        }
        else if (Opt == 6)
        {
            if (SceneManager.GetActiveScene().name == "Map009")
            {
                // In the scene named Map009, the archive's ByTime is stamped with local
                // DateTime.Now before Into runs. PlayerGo's Opt 6 does the same.
                UiManager._Instance.playerdata.AcctonArchive[0].ByTime = DateTime.Now;
            }
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            Into();
        }
        else if (Opt == 10)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            Pedlar();
        }
        else if (Opt == 12)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            ReBuild();
        }
        else if (Opt == 23)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            RecNpc();
        }
    }

    /// <summary>
    /// Main action button. It returns at once while isMove is set, closes any read panel, then
    /// dispatches on Opt to the handler below. Opt 1, 5, 6, 11, 22 and 25 dismount first when
    /// mounted. Every listed branch except 0 and 1 restores type before acting. Opt 0, 21 and
    /// unlisted values do nothing.
    /// </summary>
    public void PlayerGo()
    {
        if (isMove)
        {
            return;
        }
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        if (Opt == 0)
        {
        }
        else if (Opt == 1)
        {
            if (UiManager._Instance.isplayerMount == 1)
            {
                // 下坐骑
                Ride();
            }
            // The attack runs without the type reset the other branches do, so Skill's current
            // state carries into the attack.
            UiManager._Instance.player.GetComponent<PlayerMoveAi>().PlayerAttack();
        }
        else if (Opt == 2)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            UiManager._Instance.player.GetComponent<PlayerMoveAi>().PlayerWork();
        }
        else if (Opt == 3)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            TaskOpen();
        }
        else if (Opt == 4)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            Storing();
        }
        else if (Opt == 5)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            // type is already restored above, so by the time Ride runs its own reset, there is
            // nothing left for it to do.
            if (UiManager._Instance.isplayerMount == 1)
            {
                // 下坐骑
                Ride();
            }
            Sleep();
        }
        else if (Opt == 6)
        {
            if (SceneManager.GetActiveScene().name == "Map009")
            {
                UiManager._Instance.playerdata.AcctonArchive[0].ByTime = DateTime.Now;
            }
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            if (UiManager._Instance.isplayerMount == 1)
            {
                // 下坐骑
                Ride();
            }
            Into();
        }
        else if (Opt == 7)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            Make();
        }
        else if (Opt == 8)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            Farm();
        }
        else if (Opt == 9)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            Post();
        }
        else if (Opt == 10)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            Pedlar();
        }
        else if (Opt == 11)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            if (UiManager._Instance.isplayerMount == 1)
            {
                // 下坐骑
                Ride();
            }
            // fish picks the step: 0 calls PlayerFish, 2 calls Fish, and 1, 3 or any other value
            // does nothing.
            if (fish == 0)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().PlayerFish();
            }
            else if (fish == 1)
            {

            }
            else if (fish == 2)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().Fish();
            }
            else if (fish == 3)
            {

            }
        }
        else if (Opt == 12)
        {

            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }

            ReBuild();
        }
        else if (Opt == 13)
        {

            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }

            MatrixGo();
        }
        else if (Opt == 14)
        {

            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }

            StudyGo();
        }
        else if (Opt == 15)
        {

            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }

            IntensifyGo();
        }
        else if (Opt == 16)
        {

            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }

            PrayGodsGo();
        }
        else if (Opt == 17)
        {

            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }

            Favorability();

        }
        else if (Opt == 18)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            Inn();
        }
        else if (Opt == 19)
        {

            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }

            Raise();

        }
        else if (Opt == 20)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }

            NiuDan();
        }
        else if (Opt == 22)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            if (UiManager._Instance.isplayerMount == 1)
            {
                // 下坐骑
                Ride();
            }
            OnMet();
        }
        else if (Opt == 23)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            RecNpc();
        }
        else if (Opt == 24)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            EntNpc();
        }
        else if (Opt == 25)
        {
            if (type == false)
            {
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
                type = true;
            }
            if (UiManager._Instance.isplayerMount == 1)
            {
                // 下坐骑
                Ride();
            }
            Sail();
        }
    }
    /// <summary>
    /// 驶帆
    /// </summary>
    public void Sail()
    {
        // Only a target whose BuildAi.Category is 20 starts sailing, through the SailAi on the
        // same object. The target must be set and carry a BuildAi, otherwise this line throws.
        if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<BuildAi>().Category == 20)
        {
            UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<SailAi>().GoSail();
        }
    }
    /// <summary>
    /// 雇佣感召npc
    /// </summary>
    public void RecNpc()
    {
        // Only an NpcMoveAi of Category 8 opens the recruit panel. NpcID and Npc are both filled
        // in before Refresh is called.
        if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<NpcMoveAi>().Category == 8)
        {
            UiManager._Instance.InitRecPanel();
            UiManager._Instance.RecPanelManager.RecPanelctrl.NpcID = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<NpcMoveAi>().Id;
            UiManager._Instance.RecPanelManager.RecPanelctrl.Npc = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.gameObject;
            UiManager._Instance.RecPanelManager.RecPanelctrl.Refresh();
        }
    }

    /// <summary>
    /// 使魔
    /// </summary>
    public void EntNpc()
    {
        // Returns quietly when there is no target or the target's NpcMoveAi is disabled. Only
        // Category 9 opens the panel, with Npc and NpcID set before Refresh.
        if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go == null)
        {
            return;
        }
        if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<NpcMoveAi>().enabled == false)
        {
            return;
        }
        if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<NpcMoveAi>().Category == 9)
        {
            UiManager._Instance.InitEntPanel();
            UiManager._Instance.EntPanelManager.EntPanelctrl.Npc = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.gameObject;
            UiManager._Instance.EntPanelManager.EntPanelctrl.NpcID = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<NpcMoveAi>().Id;
            UiManager._Instance.EntPanelManager.EntPanelctrl.Refresh();
        }

    }

    /// <summary>
    /// 相遇提示
    /// </summary>
    public void OnMet()
    {
        // A target BuildAi of Category 19 opens the panel made by InitMetroPanel, with the target
        // object as JC, then refreshes it.
        if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<BuildAi>().Category == 19)
        {
            UiManager._Instance.InitMetroPanel();
            UiManager._Instance.MetroPanelManager.MetroPanelctrl.JC = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.gameObject;
            UiManager._Instance.MetroPanelManager.MetroPanelctrl.Refresh();
        }
    }


    public void Post()
    {
        UiManager._Instance.InitMailBoxPanel();
        // The mailbox controller is given the current target object before its Refresh runs.
        UiManager._Instance.MailBoxPanelManager.MailBoxPanelctrl.go = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go;
        UiManager._Instance.MailBoxPanelManager.MailBoxPanelctrl.Refresh();
    }
    /// <summary>
    /// 酒馆
    /// </summary>
    public void Inn()
    {
        // Opens the request panel only when the target's ShopNpcMove has isGoods set, and passes
        // that component's shopid to Refresh.
        if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<ShopNpcMove>().isGoods)
        {
            UiManager._Instance.InitNpcRequirePanel();
            UiManager._Instance.NpcRequirePanelManager.NpcRequirePanelctrl.Refresh(UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<ShopNpcMove>().shopid);
        }
    }

    /// <summary>
    /// 饲养
    /// </summary>
    public void Raise()
    {
        // Acts only when the target's Raise has isGoods set. Id 4441 checks the Zt field of the
        // DWji component, and Id 4442 checks that of DWnu. A Zt of 1 opens the raise panel with
        // NpcID and Npc filled in before Refresh. Any other Zt shows Tools.HinPanel with text 679
        // or 724. Other ids do nothing.
        if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<Raise>().isGoods)
        {

            if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<Raise>().Id == 4441)
            {
                if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<DWji>().Zt == 1)
                {
                    UiManager._Instance.InitRaisePanel();
                    UiManager._Instance.RaisePanelManager.RaisePanelctrl.NpcID = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<Raise>().Id;
                    UiManager._Instance.RaisePanelManager.RaisePanelctrl.Npc = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go;
                    UiManager._Instance.RaisePanelManager.RaisePanelctrl.Refresh();
                }
                else
                {
                    Tools.HinPanel(Tools.StrHin(679));
                }
            }
            else if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<Raise>().Id == 4442)
            {
                if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<DWnu>().Zt == 1)
                {
                    UiManager._Instance.InitRaisePanel();
                    UiManager._Instance.RaisePanelManager.RaisePanelctrl.NpcID = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<Raise>().Id;
                    UiManager._Instance.RaisePanelManager.RaisePanelctrl.Npc = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go;
                    UiManager._Instance.RaisePanelManager.RaisePanelctrl.Refresh();
                }
                else
                {
                    Tools.HinPanel(Tools.StrHin(724));
                }
            }
        }
    }

    /// <summary>
    /// 骑下载具
    /// </summary>
    public void Ride()
    {
        // Toggles the mount after closing the read panel and restoring type. With Car 0 it
        // requests the AccoutDes panel instead and leaves the mount state as it was, even when
        // isplayerMount is 1. Otherwise 1 dismounts and 0 mounts; both paths update isplayerMount,
        // the archive's isMount and the Ride button sprite, then call Tools.PlayerHZ.
        // Tools.PlayerHurt runs at the end unless mounting is refused.
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        if (type == false)
        {
            UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
            type = true;
        }
        if (UiManager._Instance.playerdata.AcctonArchive[0].Car == 0)
        {
            // In Map201, PlayerAccout returns without opening anything, so the button only closes
            // the read panel, resets type and runs Tools.PlayerHurt.
            PlayerAccout();
        }
        else
        {
            if (UiManager._Instance.isplayerMount == 1)
            {
                // Dismounting restores none of the state cleared on mounting (target, flags, tool)
                // and does not redraw the HUD.
                UiManager._Instance.isplayerMount = 0;
                UiManager._Instance.playerdata.AcctonArchive[0].isMount = false;
                // Sprites are loaded from Resources by name: ride02 for the dismounted state and
                // ride01 for the mounted one. A missing asset makes the as-cast give null, and the
                // image is left without a sprite.
                MainPanelmanager.MainPanelview.Ride.GetComponent<Image>().sprite = Resources.Load("ride02", typeof(Sprite)) as Sprite;
                Tools.PlayerHZ();
            }
            else if (UiManager._Instance.isplayerMount == 0)
            {
                // Mounting is refused with text 636 when the active scene's map entry has Ride 0,
                // and that early return skips Tools.PlayerHurt. A scene with no entry in the map
                // table allows mounting.
                for (int i = 0; i < DataManager._Instance.map.Count; i++)
                {
                    if (DataManager._Instance.map[i].MapRes == UnityEngine.SceneManagement.SceneManager.GetActiveScene().name)
                    {
                        if (DataManager._Instance.map[i].Ride == 0)
                        {
                            Tools.HinPanel(Tools.StrHin(636));
                            return;
                        }
                        break;
                    }
                }
                MainPanelmanager.MainPanelview.Ride.GetComponent<Image>().sprite = Resources.Load("ride01", typeof(Sprite)) as Sprite;
                UiManager._Instance.isplayerMount = 1;
                UiManager._Instance.playerdata.AcctonArchive[0].isMount = true;
                // Mounting drops the current target, the attack and gather flags and the equipped
                // tool (Tool set to 0), then runs the full Refresh. RefTool and the guide
                // therefore draw from the cleared state.
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().go = null;
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().isAttack = false;
                UiManager._Instance.player.GetComponent<PlayerMoveAi>().isPlayerGatherL = false;
                UiManager._Instance.playerdata.AcctonArchive[0].Tool = 0;
                UiManager._Instance.MainPanelManager.MainPanelctrl.Refresh();
                Tools.PlayerHZ();
            }
        }
        Tools.PlayerHurt();
    }

    /// <summary>
    /// 制造
    /// </summary>
    public void Make()
    {
        // Opens the make panel for the building the player targets. A save record matches only if
        // its ID equals the target's ObjectControlManager.Id and its x, y and z equal the local
        // position of the target's parent, so two buildings with one ID are told apart by
        // position. The record's isManufacture then picks the panel state. With no match a message
        // is logged and nothing opens.
        for (int i = 0; i < UiManager._Instance.playerdata.PlayerArchitecture.Count; i++)
        {
            if (UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.GetComponent<ObjectControlManager>().Id == UiManager._Instance.playerdata.PlayerArchitecture[i].ID)
            {
                GameObject temp = UiManager._Instance.player.GetComponent<PlayerMoveAi>().go;
                // Uses exact float equality, so the saved coordinates must be exactly the values
                // the parent's localPosition holds.
                if (temp.transform.parent.localPosition.x == UiManager._Instance.playerdata.PlayerArchitecture[i].x && temp.transform.parent.localPosition.y == UiManager._Instance.playerdata.PlayerArchitecture[i].y && temp.transform.parent.localPosition.z == UiManager._Instance.playerdata.PlayerArchitecture[i].z)
                {
                    // With isManufacture 0, the panel opens on its selection view: Type is set, te
                    // is set to 0, and SelectBtn is called after both.
                    if (UiManager._Instance.playerdata.PlayerArchitecture[i].isManufacture == 0)
                    {
                        UiManager._Instance.InitMakePanel();
                        UiManager._Instance.MakePanelManager.MakePanelctrl.Type = Type;
                        UiManager._Instance.MakePanelManager.MakePanelctrl.te = 0;
                        UiManager._Instance.MakePanelManager.MakePanelctrl.SelectBtn();
                        return;
                    }
                    else if (UiManager._Instance.playerdata.PlayerArchitecture[i].isManufacture == 1)
                    {
                        // With isManufacture 1, the panel is switched with BackTwo, loaded with
                        // the record through ReMakePanel, and then given the current time in
                        // seconds through CurrentTime.
                        UiManager._Instance.InitMakePanel();
                        UiManager._Instance.MakePanelManager.MakePanelctrl.Type = Type;
                        UiManager._Instance.MakePanelManager.MakePanelctrl.BackTwo();
                        UiManager._Instance.MakePanelManager.MakePanelctrl.ReMakePanel(UiManager._Instance.playerdata.PlayerArchitecture[i]);
                        // DateTime ticks are 100-nanosecond steps from DateTime's zero point. A
                        // TimeSpan built from UtcNow.Ticks therefore gives, through TotalSeconds,
                        // the current UTC time in fractional seconds since that point.
                        DateTime currtime = DateTime.UtcNow;
                        TimeSpan ts = new TimeSpan(currtime.Ticks);
                        double seconds = ts.TotalSeconds;
                        UiManager._Instance.MakePanelManager.MakePanelctrl.CurrentTime(seconds);
                        return;
                    }
                    else
                    {
                        // Any other isManufacture value loads the record the same way and then
                        // calls Gather instead of CurrentTime.
                        UiManager._Instance.InitMakePanel();
                        UiManager._Instance.MakePanelManager.MakePanelctrl.Type = Type;
                        UiManager._Instance.MakePanelManager.MakePanelctrl.BackTwo();
                        UiManager._Instance.MakePanelManager.MakePanelctrl.ReMakePanel(UiManager._Instance.playerdata.PlayerArchitecture[i]);
                        UiManager._Instance.MakePanelManager.MakePanelctrl.Gather();
                        return;
                    }
                }
            }
        }
        Debug.Log("数据错误");
    }

    /// <summary>
    /// 祈神界面开启
    /// </summary>
    public void PrayGodsGo()
    {
        UiManager._Instance.InitPrayPanel();
        // The pray panel takes its NpcID from the target's BuildAi.Id, whereas StudyGo and
        // MatrixGo pass PlayerMoveAi.GoId.
        UiManager._Instance.PrayPanelManager.PrayPanelctrl.NpcID = UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.GetComponent<BuildAi>().Id;
        UiManager._Instance.PrayPanelManager.PrayPanelctrl.Refresh();
    }

    /// <summary>
    /// 强化
    /// </summary>
    public void IntensifyGo()
    {
        UiManager._Instance.InitIntensifyPanel();
        UiManager._Instance.IntensifyPanelManager.IntensifyPanelctrl.EquipRefresh();
    }
    /// <summary>
    /// 研学界面开启
    /// </summary>
    public void StudyGo()
    {
        UiManager._Instance.InitStudyPanel();
        // GoId is an id kept on PlayerMoveAi, not the target object, so these panels get no
        // reference to the object itself.
        UiManager._Instance.StudyPanelManager.StudyPanelctrl.NpcId = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().GoId;
        UiManager._Instance.StudyPanelManager.StudyPanelctrl.Refresh();
    }
    /// <summary>
    /// 神器升级界面开启
    /// </summary>
    public void MatrixGo()
    {
        UiManager._Instance.InitMatrixPanel();
        UiManager._Instance.MatrixPanelManager.MatrixPanelctrl.NpcID = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().GoId;
        UiManager._Instance.MatrixPanelManager.MatrixPanelctrl.Refresh();
    }
    /// <summary>
    /// 改造
    /// </summary>
    public void ReBuild()
    {
        UiManager._Instance.InitReBuildPanel();
        // Passes the target's BuildAi Id and ReBuildId, together with the target object itself, in
        // a single Refresh call.
        UiManager._Instance.ReBuildPanelManager.ReBuildPanelctrl.Refresh(UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.GetComponent<BuildAi>().Id, UiManager._Instance.player.GetComponent<PlayerMoveAi>().go.GetComponent<BuildAi>().ReBuildId, UiManager._Instance.player.GetComponent<PlayerMoveAi>().go);
    }

    /// <summary>
    /// 发送数据
    /// </summary>
    public void Into()
    {
        // Order of steps: isWhetherAttack is cleared, isStorageLocation is reset and
        // StorageLocation is called, and only then does Tools.MapInto run with the target's GoId.
        UiManager._Instance.isWhetherAttack = false;
        UiManager._Instance.player.gameObject.transform.GetComponent<PlayerMoveAi>().isStorageLocation = false;
        UiManager._Instance.player.gameObject.transform.GetComponent<PlayerMoveAi>().StorageLocation();
        Tools.MapInto(UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().GoId);
    }
    /// <summary>
    /// 睡眠
    /// </summary>
    public void Sleep()
    {
        UiManager._Instance.InitSleepPanel();
        UiManager._Instance.SleepPanelManager.SleepPanelctrl.Refresh();
    }
    /// <summary>
    /// 任务
    /// </summary>
    public void TaskOpen()
    {
        UiManager._Instance.InitTaskPanel();
    }

    /// <summary>
    /// 采集
    /// </summary>
    public void Farm()
    {
        // Returns without opening anything when there is no target. Otherwise the farm panel
        // receives the target before its Refresh.
        if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go == null)
        {
            return;
        }
        UiManager._Instance.InitFarmPanel();
        UiManager._Instance.FarmPanelManager.FarmPanelctrl.Farm = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go;
        UiManager._Instance.FarmPanelManager.FarmPanelctrl.Refresh();
    }
    /// <summary>
    /// 行商
    /// </summary>
    public void Pedlar()
    {
        UiManager._Instance.InitPedlarPanel();
        UiManager._Instance.PedlarPanelManager.PedlarPanelctrl.NpcId = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().GoId;
        UiManager._Instance.PedlarPanelManager.PedlarPanelctrl.Refresh();
    }
    /// <summary>
    /// 储存
    /// </summary>
    public void Storing()
    {
        // Opens the pack the same way Pack does, but with RefreshTwo delayed by 0.01 seconds, then
        // schedules the box panel through StoringBox. Both delayed calls fall due after the same
        // 0.01 seconds.
        UiManager._Instance.InitPackPanel();
        UiManager._Instance.PackOpen = true;
        UiManager._Instance.PackPanelManager.PackPanelctrl.Refresh();
        UiManager._Instance.PackPanelManager.PackPanelctrl.Cancel();
        Invoke("Delay", 0.01f);
        StoringBox();
    }


    public void StoringBox()
    {
        // Delays BoxStoring by 0.01 seconds, so the box panel is created after the pack panel that
        // Storing set up.
        Invoke("BoxStoring",0.01f);
    }

    public void BoxStoring()
    {
        // Creates the box panel, sets BoxOpen, passes the target's GoId as str, then calls Refresh
        // and RefreshTwo in that order. CancelInvoke then drops any other BoxStoring call still
        // queued.
        UiManager._Instance.InitBoxPanel();
        UiManager._Instance.BoxOpen = true;
        UiManager._Instance.BoxPanelManager.BoxPanelctrl.str = UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().GoId;
        UiManager._Instance.BoxPanelManager.BoxPanelctrl.Refresh();
        UiManager._Instance.BoxPanelManager.BoxPanelctrl.RefreshTwo();
        CancelInvoke("BoxStoring");
    }

    public void Delay()
    {
        // Runs RefreshTwo on the pack panel and drops any other pending Delay, so a repeat queued
        // by a quick second Pack or Storing call does not run again.
        UiManager._Instance.PackPanelManager.PackPanelctrl.RefreshTwo();
        CancelInvoke("Delay");
    }

    /// <summary>
    /// 主UI里开关状态
    /// </summary>
    public void MainPropIcon()
    {
        // Redraws only the two shortcut slots, with the same rules as Refresh. That includes
        // setting a slot to 0 in the save record when its prop count has dropped to 0.
        if (UiManager._Instance.playerdata.AcctonArchive[0].ShortcutA == 0)
        {
            MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Text").gameObject.transform.GetComponent<Text>().text = null;
            MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Prop_A").gameObject.transform.GetComponent<Image>().sprite = null;
            MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Prop_A").gameObject.transform.GetComponent<Image>().color = Color.clear;
        }
        else
        {
            for (int i = 0; i < DataManager._Instance.prop.Count; i++)
            {
                if (UiManager._Instance.playerdata.AcctonArchive[0].ShortcutA == DataManager._Instance.prop[i].Id)
                {
                    if (Tools.NowPropNum(DataManager._Instance.prop[i].Id) == 0)
                    {
                        UiManager._Instance.playerdata.AcctonArchive[0].ShortcutA = 0;
                        MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Text").gameObject.transform.GetComponent<Text>().text = null;
                        MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Prop_A").gameObject.transform.GetComponent<Image>().sprite = null;
                        MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Prop_A").gameObject.transform.GetComponent<Image>().color = Color.clear;
                        break;
                    }
                    MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Text").gameObject.transform.GetComponent<Text>().text = Tools.NowPropNum(DataManager._Instance.prop[i].Id).ToString();
                    MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Prop_A").gameObject.transform.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[i].IconId);
                    MainPanelmanager.MainPanelview.Shortcut_A.gameObject.transform.Find("Prop_A").gameObject.transform.GetComponent<Image>().color = Color.white;
                    break;
                }
            }
        }

        if (UiManager._Instance.playerdata.AcctonArchive[0].ShortcutB == 0)
        {
            MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Text").gameObject.transform.GetComponent<Text>().text = null;
            MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Prop_B").gameObject.transform.GetComponent<Image>().sprite = null;
            MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Prop_B").gameObject.transform.GetComponent<Image>().color = Color.clear;
        }
        else
        {
            for (int i = 0; i < DataManager._Instance.prop.Count; i++)
            {
                if (UiManager._Instance.playerdata.AcctonArchive[0].ShortcutB == DataManager._Instance.prop[i].Id)
                {
                    if (Tools.NowPropNum(DataManager._Instance.prop[i].Id) == 0)
                    {
                        UiManager._Instance.playerdata.AcctonArchive[0].ShortcutB = 0;
                        MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Text").gameObject.transform.GetComponent<Text>().text = null;
                        MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Prop_B").gameObject.transform.GetComponent<Image>().sprite = null;
                        MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Prop_B").gameObject.transform.GetComponent<Image>().color = Color.clear;
                        break;
                    }
                    MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Text").gameObject.transform.GetComponent<Text>().text = Tools.NowPropNum(DataManager._Instance.prop[i].Id).ToString();
                    MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Prop_B").gameObject.transform.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(DataManager._Instance.prop[i].IconId);
                    MainPanelmanager.MainPanelview.Shortcut_B.gameObject.transform.Find("Prop_B").gameObject.transform.GetComponent<Image>().color = Color.white;
                    break;
                }
            }
        }
    }

    public void LongPress()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        // Scales each step by Time.deltaTime, so each call lengthens the beam by the time of one
        // frame. It acts only for the equipped weapon's table entry with Type 2. For other weapons
        // it neither draws nor disables the beam.
        for (int i = 0; i < DataManager._Instance.weapon.Count; i++)
        {
            if (UiManager._Instance.playerdata.AcctonArchive[0].Weapon == DataManager._Instance.weapon[i].Id)
            {
                if (DataManager._Instance.weapon[i].Type == 2)
                {
                    UiManager._Instance.player.GetComponent<PlayerMoveAi>().Laser.enabled = true;
                    // longPress is raised to MinRange, lowered to MaxRange, or else grown by 2
                    // units per second. The check comes before the growth, so the value can pass
                    // MaxRange by one step and is clamped on the next call. For example, with Min
                    // 3, Max 8 and a start of 0, the first call gives 3, then each call adds about
                    // 0.033 at 60 fps.
                    if (longPress < DataManager._Instance.weapon[i].MinRange)
                    { longPress = DataManager._Instance.weapon[i].MinRange; }
                    else if (longPress > DataManager._Instance.weapon[i].MaxRange)
                    { longPress = DataManager._Instance.weapon[i].MaxRange; }
                    else
                    { longPress += Time.deltaTime * 2; }
                    // The beam runs from the player's position along its normalised forward vector
                    // for longPress units. For example, facing +z with longPress 5, the end point
                    // is the position plus (0, 0, 5).
                    UiManager._Instance.player.GetComponent<PlayerMoveAi>().Laser.SetPosition(0, UiManager._Instance.player.transform.position);
                    Vector3 Dir = UiManager._Instance.player.transform.forward.normalized * longPress;
                    Vector3 end_point = new Vector3(UiManager._Instance.player.transform.position.x + Dir.x, UiManager._Instance.player.transform.position.y + Dir.y, UiManager._Instance.player.transform.position.z + Dir.z);
                    UiManager._Instance.player.GetComponent<PlayerMoveAi>().Laser.SetPosition(1, end_point);
                }
            }
        }
    }

    /// <summary>
    /// Advances the guide by one step. It reports completion of the current GuideId and the start
    /// of the next one to TDGAMission, resets GuidePar to 0 and increments GuideId, then redraws
    /// through DiaryRr. The next step is always the current id plus one.
    /// </summary>
    public void NextDiary()
    {
        // The mission names are the guide ids as decimal strings; for example, "9" is completed
        // and "10" is begun.
        TDGAMission.OnCompleted(UiManager._Instance.playerdata.AcctonArchive[0].GuideId.ToString());
        UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
        UiManager._Instance.playerdata.AcctonArchive[0].GuideId += 1;
        TDGAMission.OnBegin(UiManager._Instance.playerdata.AcctonArchive[0].GuideId.ToString());
        DiaryRr();
    }

    private void DiaryRr()
    {
        // Lxcc marks that an outer DiaryRr call is already running. The outermost call sets it,
        // redraws with DiaryR, calls Tools.UpdateAccount once and clears it. DiaryR can call
        // NextDiary again for an already-met step, which lands in the else branch and only
        // redraws. For example, if steps 10 and 11 are already met when 9 completes, GuideId moves
        // from 9 to 12 through nested calls with one UpdateAccount.
        if (Lxcc == false)
        {
            Lxcc = true;
            DiaryR();
            Tools.UpdateAccount(DataManager._Instance.Curret);
            Lxcc = false;
        }
        else
        {
            DiaryR();
        }
    }

    /// <summary>
    /// Refreshes only the progress text DiaTp, and only when the current step has Type 3 or less, a
    /// PropID above 0, and fewer held than Par. For example, Par 5 with 2 held gives the tip text
    /// followed by [2/5]. It never advances the guide or touches GuidePar.
    /// </summary>
    public void NDiaryR()
    {
        for (int j = 0; j < DataManager._Instance.guide.Count; j++)
        {
            if (DataManager._Instance.guide[j].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
            {
                if (DataManager._Instance.guide[j].Type <= 3)
                {
                    if (DataManager._Instance.guide[j].PropID > 0)
                    {
                        int num = Tools.NowPropNum(DataManager._Instance.guide[j].PropID);
                        if (DataManager._Instance.guide[j].Par > num)
                        {
                            MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + num.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Guide redraw used by Refresh. It hides the Shouz pointer, finds the guide entry for GuideId,
    /// and places the arrow and pointer. It then handles the step by Type: it either shows tips and
    /// progress or, when the goal is already met, calls NextDiary. With no entry for GuideId, it
    /// shows task text for GuideTask instead.
    /// </summary>
    public void MDiaryR()
    {
        MainPanelmanager.MainPanelview.Shouz.gameObject.SetActive(false);
        for (int j = 0; j < DataManager._Instance.guide.Count; j++)
        {
            if (DataManager._Instance.guide[j].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
            {
                // For these step ids an arrow prefab is created as a child of the player each time
                // this method runs, in place of the one before. The fixed name lets other code
                // find the arrow by name.
                if (UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 5 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 4 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 21 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 22
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 25 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 44 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 6
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 9 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 13 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 16
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 20 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 28 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 29 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 30
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 31 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 32 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 33 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 34
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 35 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 36 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 40 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 49
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 50 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 51 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 52 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 55
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 58 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 62 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 66 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 71
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 74 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 75 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 76 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 79
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 80 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 92 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 93 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 114
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 131 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 140 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 142 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 192 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 195)
                {
                    // The arrows of earlier refreshes give way, so one arrow stands for the step.
                    DestroyArrows();
                    // Loads the arrow prefab from Resources, parents it to the player, and adds a
                    // PlayerJT component at runtime.
                    GameObject obj = UnityEngine.GameObject.Instantiate(Resources.Load("Obj/Scenery/jiantou"), UiManager._Instance.player.gameObject.transform) as UnityEngine.GameObject;
                    obj.transform.name = "jiantou";
                    obj.AddComponent<PlayerJT>();
                }

                // Pointer placement by step id. Steps 4, 22, 25 and 39 point at the build button
                // from 60 to the left and 40 up, turned 135 degrees. Steps 24, 38 and 61 sit 80
                // above Architecture at 90 degrees. Step 60 sits 80 above the equip button.
                // Position is set in world space before reparenting, and SetParent keeps world
                // position by default, so it holds.
                if (DataManager._Instance.guide[j].Id == 4 || DataManager._Instance.guide[j].Id == 22 || DataManager._Instance.guide[j].Id == 25 || DataManager._Instance.guide[j].Id == 39)
                {
                    MainPanelmanager.MainPanelview.Shouz.gameObject.SetActive(true);
                    MainPanelmanager.MainPanelview.Shouz.gameObject.transform.position = new Vector3(MainPanelmanager.MainPanelview.BuildBtn.transform.position.x - 60, MainPanelmanager.MainPanelview.BuildBtn.transform.position.y + 40, MainPanelmanager.MainPanelview.BuildBtn.transform.position.z);
                    MainPanelmanager.MainPanelview.Shouz.gameObject.transform.rotation = Quaternion.Euler(0, 0, 135);
                    MainPanelmanager.MainPanelview.Shouz.transform.SetParent(MainPanelmanager.MainPanelview.BuildBtn.transform);
                }
                else if (DataManager._Instance.guide[j].Id == 24 || DataManager._Instance.guide[j].Id == 38 || DataManager._Instance.guide[j].Id == 61)
                {
                    MainPanelmanager.MainPanelview.Shouz.gameObject.SetActive(true);
                    MainPanelmanager.MainPanelview.Shouz.gameObject.transform.position = new Vector3(MainPanelmanager.MainPanelview.Architecture.transform.position.x, MainPanelmanager.MainPanelview.Architecture.transform.position.y + 80, MainPanelmanager.MainPanelview.Architecture.transform.position.z);
                    MainPanelmanager.MainPanelview.Shouz.gameObject.transform.rotation = Quaternion.Euler(0, 0, 90);
                    MainPanelmanager.MainPanelview.Shouz.transform.SetParent(MainPanelmanager.MainPanelview.Architecture.transform);
                }
                else if (DataManager._Instance.guide[j].Id == 60)
                {
                    // For step 60 with Weapon other than 1, the pointer stays hidden and keeps its
                    // current parent.
                    if (UiManager._Instance.playerdata.AcctonArchive[0].Weapon == 1)
                    {
                        MainPanelmanager.MainPanelview.Shouz.gameObject.SetActive(true);
                        MainPanelmanager.MainPanelview.Shouz.gameObject.transform.position = new Vector3(MainPanelmanager.MainPanelview.EquipBtn.transform.position.x, MainPanelmanager.MainPanelview.EquipBtn.transform.position.y + 80, MainPanelmanager.MainPanelview.EquipBtn.transform.position.z);
                        MainPanelmanager.MainPanelview.Shouz.gameObject.transform.rotation = Quaternion.Euler(0, 0, 90);
                        MainPanelmanager.MainPanelview.Shouz.transform.SetParent(MainPanelmanager.MainPanelview.EquipBtn.transform);
                    }
                }
                else
                {
                    // Every other step returns the pointer to this panel and hides it.
                    MainPanelmanager.MainPanelview.Shouz.transform.SetParent(this.transform);
                    MainPanelmanager.MainPanelview.Shouz.gameObject.SetActive(false);
                }

                // Types 3 and below count a prop. With PropID above 0, a shortfall stores the held
                // count in GuidePar (Par 5 with 2 held gives GuidePar 2 and [2/5]), and holding
                // Par or more advances the guide. With PropID 0 or less, the stored GuidePar is
                // shown unchecked.
                if (DataManager._Instance.guide[j].Type <= 3)
                {
                    if (DataManager._Instance.guide[j].PropID > 0)
                    {
                        int num = Tools.NowPropNum(DataManager._Instance.guide[j].PropID);
                        if (DataManager._Instance.guide[j].Par > num)
                        {
                            UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = num;
                        }
                        else
                        {
                            NextDiary();
                            return;
                        }
                    }
                    // DiaTi takes TipsTX, DiaTe takes TiTX, and DiaTp takes TaTX plus the
                    // progress. The other types reuse this same mapping.
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 4)
                {
                    // Type 4 advances once the player's book with Id ObjId has state 2. Otherwise
                    // the step text with GuidePar over Par is shown.
                    for (int k = 0; k < UiManager._Instance.playerdata.AcctonBook.Count; k++)
                    {
                        if (UiManager._Instance.playerdata.AcctonBook[k].Id == DataManager._Instance.guide[j].ObjId)
                        {
                            if (UiManager._Instance.playerdata.AcctonBook[k].state == 2)
                            {
                                NextDiary();
                                return;
                            }
                        }
                    }

                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 5)
                {
                    // Type 5 follows the building with ID ObjId to the item whose ObjectId equals
                    // it, then to that item's storage count. Below Par, the count becomes
                    // GuidePar; at or above Par, the guide advances. If any link in that chain is
                    // missing, GuidePar keeps its previous value.
                    for (int k = 0; k < UiManager._Instance.playerdata.PlayerArchitecture.Count; k++)
                    {
                        if (UiManager._Instance.playerdata.PlayerArchitecture[k].ID == DataManager._Instance.guide[j].ObjId)
                        {
                            for (int h = 0; h < DataManager._Instance.item.Count; h++)
                            {
                                if (DataManager._Instance.item[h].ObjectId == UiManager._Instance.playerdata.PlayerArchitecture[k].ID)
                                {
                                    for (int l = 0; l < UiManager._Instance.playerdata.PlayerStorageNumber.Count; l++)
                                    {
                                        if (UiManager._Instance.playerdata.PlayerStorageNumber[l].Id == DataManager._Instance.item[h].Id)
                                        {
                                            if (UiManager._Instance.playerdata.PlayerStorageNumber[l].Number < DataManager._Instance.guide[j].Par)
                                            {
                                                UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = UiManager._Instance.playerdata.PlayerStorageNumber[l].Number;
                                                break;
                                            }
                                            else
                                            {
                                                NextDiary();
                                                return;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 6)
                {
                    // Type 6 only displays. GuidePar for this step is not changed in this method.
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 7)
                {
                    // Type 7 advances when the friend with Id ObjId has Lv at least Par. Otherwise
                    // DiaTp comes from fixed text ids 50 to 53 for Par 1 to 4. Any other Par
                    // leaves DiaTp as it was.
                    for (int k = 0; k < UiManager._Instance.playerdata.Frienddata.Count; k++)
                    {
                        if (UiManager._Instance.playerdata.Frienddata[k].Id == DataManager._Instance.guide[j].ObjId)
                        {
                            if (UiManager._Instance.playerdata.Frienddata[k].Lv >= DataManager._Instance.guide[j].Par)
                            {
                                NextDiary();
                                return;
                            }
                        }
                    }
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    if (DataManager._Instance.guide[j].Par == 1)
                    {
                        MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(50);
                        return;
                    }
                    else if (DataManager._Instance.guide[j].Par == 2)
                    {
                        MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(51);
                        return;
                    }
                    else if (DataManager._Instance.guide[j].Par == 3)
                    {
                        MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(52);
                        return;
                    }
                    else if (DataManager._Instance.guide[j].Par == 4)
                    {
                        MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(53);
                        return;
                    }
                }
                else if (DataManager._Instance.guide[j].Type == 8)
                {
                    // Type 8 writes its texts first, then scans the list picked by ObjId (1
                    // AcctonWeapon, 2 AcctonSuit, 3 AcctonBack, 4 AcctonCar, 5 AcctonPet) for
                    // PropID with State 2. A match calls NextDiary, whose nested redraw overwrites
                    // the texts just written. The break leaves only the inner loop, and the method
                    // ends at the shared return.
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    if (DataManager._Instance.guide[j].ObjId == 1)
                    {
                        for (int k = 0; k < UiManager._Instance.playerdata.AcctonWeapon.Count; k++)
                        {
                            if (UiManager._Instance.playerdata.AcctonWeapon[k].Id == DataManager._Instance.guide[j].PropID)
                            {
                                if (UiManager._Instance.playerdata.AcctonWeapon[k].State == 2)
                                {
                                    NextDiary();
                                    break;
                                }
                            }
                        }
                    }
                    if (DataManager._Instance.guide[j].ObjId == 2)
                    {
                        for (int k = 0; k < UiManager._Instance.playerdata.AcctonSuit.Count; k++)
                        {
                            if (UiManager._Instance.playerdata.AcctonSuit[k].Id == DataManager._Instance.guide[j].PropID)
                            {
                                if (UiManager._Instance.playerdata.AcctonSuit[k].State == 2)
                                {
                                    NextDiary();
                                    break;
                                }
                            }
                        }
                    }
                    if (DataManager._Instance.guide[j].ObjId == 3)
                    {
                        for (int k = 0; k < UiManager._Instance.playerdata.AcctonBack.Count; k++)
                        {
                            if (UiManager._Instance.playerdata.AcctonBack[k].Id == DataManager._Instance.guide[j].PropID)
                            {
                                if (UiManager._Instance.playerdata.AcctonBack[k].State == 2)
                                {
                                    NextDiary();
                                    break;
                                }
                            }
                        }
                    }
                    if (DataManager._Instance.guide[j].ObjId == 4)
                    {
                        for (int k = 0; k < UiManager._Instance.playerdata.AcctonCar.Count; k++)
                        {
                            if (UiManager._Instance.playerdata.AcctonCar[k].Id == DataManager._Instance.guide[j].PropID)
                            {
                                if (UiManager._Instance.playerdata.AcctonCar[k].State == 2)
                                {
                                    NextDiary();
                                    break;
                                }
                            }
                        }

                    }
                    if (DataManager._Instance.guide[j].ObjId == 5)
                    {
                        for (int k = 0; k < UiManager._Instance.playerdata.AcctonPet.Count; k++)
                        {
                            if (UiManager._Instance.playerdata.AcctonPet[k].Id == DataManager._Instance.guide[j].PropID)
                            {
                                if (UiManager._Instance.playerdata.AcctonPet[k].State == 2)
                                {
                                    NextDiary();
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (DataManager._Instance.guide[j].Type == 9)
                {
                    // Type 9 compares the archive's LV with Par and shows LV over Par. Type 10
                    // below does the same with MaxLV.
                    if (UiManager._Instance.playerdata.AcctonArchive[0].LV >= DataManager._Instance.guide[j].Par)
                    {
                        NextDiary();
                        return;
                    }
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].LV.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 10)
                {
                    if (UiManager._Instance.playerdata.AcctonArchive[0].MaxLV >= DataManager._Instance.guide[j].Par)
                    {
                        NextDiary();
                        return;
                    }
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].MaxLV.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 11)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 12)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 13)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 14)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    // Type 14 advances when the active scene's map entry has Id ObjId. The texts
                    // are written before the check.
                    for (int k = 0; k < DataManager._Instance.map.Count; k++)
                    {
                        if (DataManager._Instance.map[k].MapRes == UnityEngine.SceneManagement.SceneManager.GetActiveScene().name)
                        {
                            if (DataManager._Instance.map[k].Id == DataManager._Instance.guide[j].ObjId)
                            {
                                NextDiary();
                                break;
                            }
                        }
                    }
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 15)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    // Type 15 finds the completed entry with Id ObjId and advances when its Npcid
                    // differs from PropID. A missing entry does not advance.
                    for (int k = 0; k < UiManager._Instance.playerdata.completed.Count; k++)
                    {
                        if (UiManager._Instance.playerdata.completed[k].Id == DataManager._Instance.guide[j].ObjId)
                        {
                            if (UiManager._Instance.playerdata.completed[k].Npcid != DataManager._Instance.guide[j].PropID)
                            {
                                NextDiary();
                            }
                            break;
                        }
                    }
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 16)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 17)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 18)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    // Type 18 advances when the family entry with Id ObjId has a state other than
                    // 0.
                    for (int k = 0; k < UiManager._Instance.playerdata.myfamily.Count; k++)
                    {
                        if (UiManager._Instance.playerdata.myfamily[k].Id == DataManager._Instance.guide[j].ObjId)
                        {
                            if (UiManager._Instance.playerdata.myfamily[k].state != 0)
                            {
                                NextDiary();
                                break;
                            }
                            break;
                        }
                    }
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 19)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 20)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 21)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 22)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                // A Type with no branch above ends here without touching the texts.
                return;
            }
        }
        // Reached only when no guide entry has the current GuideId. GuideTask 0 puts text 620 in
        // all three fields. Otherwise the task title fills DiaTe and DiaTi, and DiaTp gets the
        // task tips, followed by [Number/NpcNum] when the task has a nonzero NpcId.
        if (GuideTask == 0)
        {
            MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(620);
            MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(620);
            MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(620);
        }
        else
        {
            for (int i = 0; i < DataManager._Instance.task.Count; i++)
            {
                if (DataManager._Instance.task[i].Id == GuideTask)
                {

                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.task[i].Title);
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.task[i].Title);
                    // Matches the player's task record by id to read its progress Number. Without
                    // a record, DiaTp keeps its old text.
                    for (int j = 0; j < UiManager._Instance.playerdata.PlayrTask.Count; j++)
                    {
                        if (UiManager._Instance.playerdata.PlayrTask[j].Id == DataManager._Instance.task[i].Id)
                        {
                            if (DataManager._Instance.task[i].Type == 1)
                            {
                                if (DataManager._Instance.task[i].NpcId == 0)
                                {
                                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.task[i].TipsTX);
                                }
                                else
                                {
                                    // For example, Number 2 with NpcNum 5 gives the tip text
                                    // followed by [2/5]. Type 1 and other types are written the
                                    // same way.
                                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.task[i].TipsTX) + "[" + UiManager._Instance.playerdata.PlayrTask[j].Number + "/" + DataManager._Instance.task[i].NpcNum + "]";
                                }
                            }
                            else
                            {
                                if (DataManager._Instance.task[i].NpcId == 0)
                                {
                                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.task[i].TipsTX);
                                }
                                else
                                {
                                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.task[i].TipsTX) + "[" + UiManager._Instance.playerdata.PlayrTask[j].Number + "/" + DataManager._Instance.task[i].NpcNum + "]";
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Destroys the guide arrows (jiantou) under the player, before a redraw adds the new one.
    /// </summary>
    private void DestroyArrows()
    {
        // Destroy is deferred to the end of the frame, so removing children inside the index loop
        // neither skips nor repeats any. Arrows are found only by the name jiantou given to them
        // at creation.
        for (int i = 0; i < UiManager._Instance.player.transform.childCount; i++)
        {
            if (UiManager._Instance.player.transform.GetChild(i).name == "jiantou")
            {
                GameObject.Destroy(UiManager._Instance.player.transform.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// Same guide redraw as MDiaryR, reached through DiaryRr after NextDiary. The only difference
    /// is in the task fallback, where breaks stop at the first matching task and, for task types
    /// other than 1, at the first matching task record.
    /// </summary>
    public void DiaryR()
    {
        MainPanelmanager.MainPanelview.Shouz.gameObject.SetActive(false);
        for (int j = 0; j < DataManager._Instance.guide.Count; j++)
        {
            if (DataManager._Instance.guide[j].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
            {
                if (UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 5 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 4 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 21 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 22
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 25 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 44 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 6
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 9 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 13 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 16
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 20 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 28 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 29 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 30
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 31 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 32 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 33 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 34
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 35 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 36 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 40 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 49
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 50 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 51 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 52 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 55
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 58 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 62 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 66 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 71
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 74 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 75 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 76 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 79
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 80 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 92 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 93 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 114
                     || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 131 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 140 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 142 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 192 || UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 195)
                {
                    DestroyArrows();
                    GameObject obj = UnityEngine.GameObject.Instantiate(Resources.Load("Obj/Scenery/jiantou"), UiManager._Instance.player.gameObject.transform) as UnityEngine.GameObject;
                    obj.transform.name = "jiantou";
                    obj.AddComponent<PlayerJT>();
                }

                if (DataManager._Instance.guide[j].Id == 4 || DataManager._Instance.guide[j].Id == 22 || DataManager._Instance.guide[j].Id == 25 || DataManager._Instance.guide[j].Id == 39)
                {
                    MainPanelmanager.MainPanelview.Shouz.gameObject.SetActive(true);
                    MainPanelmanager.MainPanelview.Shouz.gameObject.transform.position = new Vector3(MainPanelmanager.MainPanelview.BuildBtn.transform.position.x - 60, MainPanelmanager.MainPanelview.BuildBtn.transform.position.y + 40, MainPanelmanager.MainPanelview.BuildBtn.transform.position.z);
                    MainPanelmanager.MainPanelview.Shouz.gameObject.transform.rotation = Quaternion.Euler(0, 0, 135);
                    MainPanelmanager.MainPanelview.Shouz.transform.SetParent(MainPanelmanager.MainPanelview.BuildBtn.transform);
                }
                else if (DataManager._Instance.guide[j].Id == 24 || DataManager._Instance.guide[j].Id == 38 || DataManager._Instance.guide[j].Id == 61)
                {
                    MainPanelmanager.MainPanelview.Shouz.gameObject.SetActive(true);
                    MainPanelmanager.MainPanelview.Shouz.gameObject.transform.position = new Vector3(MainPanelmanager.MainPanelview.Architecture.transform.position.x, MainPanelmanager.MainPanelview.Architecture.transform.position.y + 80, MainPanelmanager.MainPanelview.Architecture.transform.position.z);
                    MainPanelmanager.MainPanelview.Shouz.gameObject.transform.rotation = Quaternion.Euler(0, 0, 90);
                    MainPanelmanager.MainPanelview.Shouz.transform.SetParent(MainPanelmanager.MainPanelview.Architecture.transform);
                }
                else if (DataManager._Instance.guide[j].Id == 60)
                {
                    if (UiManager._Instance.playerdata.AcctonArchive[0].Weapon == 1)
                    {
                        MainPanelmanager.MainPanelview.Shouz.gameObject.SetActive(true);
                        MainPanelmanager.MainPanelview.Shouz.gameObject.transform.position = new Vector3(MainPanelmanager.MainPanelview.EquipBtn.transform.position.x, MainPanelmanager.MainPanelview.EquipBtn.transform.position.y + 80, MainPanelmanager.MainPanelview.EquipBtn.transform.position.z);
                        MainPanelmanager.MainPanelview.Shouz.gameObject.transform.rotation = Quaternion.Euler(0, 0, 90);
                        MainPanelmanager.MainPanelview.Shouz.transform.SetParent(MainPanelmanager.MainPanelview.EquipBtn.transform);
                    }
                }
                else
                {
                    MainPanelmanager.MainPanelview.Shouz.transform.SetParent(this.transform);
                    MainPanelmanager.MainPanelview.Shouz.gameObject.SetActive(false);
                }

                if (DataManager._Instance.guide[j].Type <= 3)
                {
                    if (DataManager._Instance.guide[j].PropID > 0)
                    {
                        int num = Tools.NowPropNum(DataManager._Instance.guide[j].PropID);
                        if (DataManager._Instance.guide[j].Par > num)
                        {
                            UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = num;
                        }
                        else
                        {
                            // Here NextDiary re-enters DiaryRr with Lxcc set, so this nested
                            // redraw makes no Tools.UpdateAccount call. The outer DiaryRr makes
                            // that call once all nested steps have returned.
                            NextDiary();
                            return;
                        }
                    }
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 4)
                {
                    for (int k = 0; k < UiManager._Instance.playerdata.AcctonBook.Count; k++)
                    {
                        if (UiManager._Instance.playerdata.AcctonBook[k].Id == DataManager._Instance.guide[j].ObjId)
                        {
                            if (UiManager._Instance.playerdata.AcctonBook[k].state == 2)
                            {
                                NextDiary();
                                return;
                            }
                        }
                    }

                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 5)
                {
                    for (int k = 0; k < UiManager._Instance.playerdata.PlayerArchitecture.Count; k++)
                    {
                        if (UiManager._Instance.playerdata.PlayerArchitecture[k].ID == DataManager._Instance.guide[j].ObjId)
                        {
                            for (int h = 0; h < DataManager._Instance.item.Count; h++)
                            {
                                if (DataManager._Instance.item[h].ObjectId == UiManager._Instance.playerdata.PlayerArchitecture[k].ID)
                                {
                                    for (int l = 0; l < UiManager._Instance.playerdata.PlayerStorageNumber.Count; l++)
                                    {
                                        if (UiManager._Instance.playerdata.PlayerStorageNumber[l].Id == DataManager._Instance.item[h].Id)
                                        {
                                            if (UiManager._Instance.playerdata.PlayerStorageNumber[l].Number < DataManager._Instance.guide[j].Par)
                                            {
                                                UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = UiManager._Instance.playerdata.PlayerStorageNumber[l].Number;
                                                break;
                                            }
                                            else
                                            {
                                                NextDiary();
                                                return;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 6)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 7)
                {
                    for (int k = 0; k < UiManager._Instance.playerdata.Frienddata.Count; k++)
                    {
                        if (UiManager._Instance.playerdata.Frienddata[k].Id == DataManager._Instance.guide[j].ObjId)
                        {
                            if (UiManager._Instance.playerdata.Frienddata[k].Lv >= DataManager._Instance.guide[j].Par)
                            {
                                NextDiary();
                                return;
                            }
                        }
                    }
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    if (DataManager._Instance.guide[j].Par == 1)
                    {
                        MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(50);
                        return;
                    }
                    else if (DataManager._Instance.guide[j].Par == 2)
                    {
                        MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(51);
                        return;
                    }
                    else if (DataManager._Instance.guide[j].Par == 3)
                    {
                        MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(52);
                        return;
                    }
                    else if (DataManager._Instance.guide[j].Par == 4)
                    {
                        MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(53);
                        return;
                    }
                }
                else if (DataManager._Instance.guide[j].Type == 8)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    if (DataManager._Instance.guide[j].ObjId == 1)
                    {
                        for (int k = 0; k < UiManager._Instance.playerdata.AcctonWeapon.Count; k++)
                        {
                            if (UiManager._Instance.playerdata.AcctonWeapon[k].Id == DataManager._Instance.guide[j].PropID)
                            {
                                if (UiManager._Instance.playerdata.AcctonWeapon[k].State == 2)
                                {
                                    // Advancing from inside this loop redraws the next step before
                                    // control comes back. The break ends the scan, and the method
                                    // then reaches the final return without writing anything more.
                                    NextDiary();
                                    break;
                                }
                            }
                        }
                    }
                    if (DataManager._Instance.guide[j].ObjId == 2)
                    {
                        for (int k = 0; k < UiManager._Instance.playerdata.AcctonSuit.Count; k++)
                        {
                            if (UiManager._Instance.playerdata.AcctonSuit[k].Id == DataManager._Instance.guide[j].PropID)
                            {
                                if (UiManager._Instance.playerdata.AcctonSuit[k].State == 2)
                                {
                                    NextDiary();
                                    break;
                                }
                            }
                        }
                    }
                    if (DataManager._Instance.guide[j].ObjId == 3)
                    {
                        for (int k = 0; k < UiManager._Instance.playerdata.AcctonBack.Count; k++)
                        {
                            if (UiManager._Instance.playerdata.AcctonBack[k].Id == DataManager._Instance.guide[j].PropID)
                            {
                                if (UiManager._Instance.playerdata.AcctonBack[k].State == 2)
                                {
                                    NextDiary();
                                    break;
                                }
                            }
                        }
                    }
                    if (DataManager._Instance.guide[j].ObjId == 4)
                    {
                        for (int k = 0; k < UiManager._Instance.playerdata.AcctonCar.Count; k++)
                        {
                            if (UiManager._Instance.playerdata.AcctonCar[k].Id == DataManager._Instance.guide[j].PropID)
                            {
                                if (UiManager._Instance.playerdata.AcctonCar[k].State == 2)
                                {
                                    NextDiary();
                                    break;
                                }
                            }
                        }

                    }
                    if (DataManager._Instance.guide[j].ObjId == 5)
                    {
                        for (int k = 0; k < UiManager._Instance.playerdata.AcctonPet.Count; k++)
                        {
                            if (UiManager._Instance.playerdata.AcctonPet[k].Id == DataManager._Instance.guide[j].PropID)
                            {
                                if (UiManager._Instance.playerdata.AcctonPet[k].State == 2)
                                {
                                    NextDiary();
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (DataManager._Instance.guide[j].Type == 9)
                {
                    if (UiManager._Instance.playerdata.AcctonArchive[0].LV >= DataManager._Instance.guide[j].Par)
                    {
                        NextDiary();
                        return;
                    }
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].LV.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 10)
                {
                    if (UiManager._Instance.playerdata.AcctonArchive[0].MaxLV >= DataManager._Instance.guide[j].Par)
                    {
                        NextDiary();
                        return;
                    }
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].MaxLV.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 11)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 12)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 13)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 14)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    for (int k = 0; k < DataManager._Instance.map.Count; k++)
                    {
                        if (DataManager._Instance.map[k].MapRes == UnityEngine.SceneManagement.SceneManager.GetActiveScene().name)
                        {
                            if (DataManager._Instance.map[k].Id == DataManager._Instance.guide[j].ObjId)
                            {
                                NextDiary();
                                break;
                            }
                        }
                    }
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 15)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    for (int k = 0; k < UiManager._Instance.playerdata.completed.Count; k++)
                    {
                        if (UiManager._Instance.playerdata.completed[k].Id == DataManager._Instance.guide[j].ObjId)
                        {
                            if (UiManager._Instance.playerdata.completed[k].Npcid != DataManager._Instance.guide[j].PropID)
                            {
                                NextDiary();
                            }
                            break;
                        }
                    }
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 16)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 17)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 18)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    for (int k = 0; k < UiManager._Instance.playerdata.myfamily.Count; k++)
                    {
                        if (UiManager._Instance.playerdata.myfamily[k].Id == DataManager._Instance.guide[j].ObjId)
                        {
                            if (UiManager._Instance.playerdata.myfamily[k].state != 0)
                            {
                                NextDiary();
                                break;
                            }
                            break;
                        }
                    }
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 19)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 20)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 21)
                {
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                else if (DataManager._Instance.guide[j].Type == 22)
                {

                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.guide[j].TipsTX);
                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.guide[j].TiTX);
                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX);
                    return;
                }
                return;
            }
        }
        if (GuideTask == 0)
        {
            MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(620);
            MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(620);
            MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(620);
        }
        else
        {
            for (int i = 0; i < DataManager._Instance.task.Count; i++)
            {
                if (DataManager._Instance.task[i].Id == GuideTask)
                {

                    MainPanelmanager.MainPanelview.DiaTe.text = Tools.StrHin(DataManager._Instance.task[i].Title);
                    MainPanelmanager.MainPanelview.DiaTi.text = Tools.StrHin(DataManager._Instance.task[i].Title);
                    for (int j = 0; j < UiManager._Instance.playerdata.PlayrTask.Count; j++)
                    {
                        if (UiManager._Instance.playerdata.PlayrTask[j].Id == DataManager._Instance.task[i].Id)
                        {
                            if (DataManager._Instance.task[i].Type == 1)
                            {
                                if (DataManager._Instance.task[i].NpcId == 0)
                                {
                                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.task[i].TipsTX);
                                }
                                else
                                {
                                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.task[i].TipsTX) + "[" + UiManager._Instance.playerdata.PlayrTask[j].Number + "/" + DataManager._Instance.task[i].NpcNum + "]";
                                }
                            }
                            else
                            {
                                if (DataManager._Instance.task[i].NpcId == 0)
                                {
                                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.task[i].TipsTX);
                                }
                                else
                                {
                                    MainPanelmanager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.task[i].TipsTX) + "[" + UiManager._Instance.playerdata.PlayrTask[j].Number + "/" + DataManager._Instance.task[i].NpcNum + "]";
                                }
                                // This break stops the record scan after the first matching task
                                // of a type other than 1. A type 1 task keeps scanning, so a later
                                // record with the same id overwrites DiaTp.
                                break;
                            }
                        }
                    }
                    // Stops at the first task whose id equals GuideTask.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 日记
    /// </summary>
    public void Diary()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }

        UiManager._Instance.InitDiaryPanel();
        UiManager._Instance.DiaryPanelManager.DiaryPanelctrl.Refresh();
    }

    /// <summary>
    /// 佩戴
    /// </summary>
    public void EquipBtn()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        Debug.Log("进入武器界面");
        // On guide step 60, the pointer placed over the equip button is hidden when this button is
        // used. The guide step itself is not advanced here.
        if (UiManager._Instance.playerdata.AcctonArchive[0].GuideId == 60)
        {
            if (MainPanelmanager.MainPanelview.Shouz.gameObject.activeSelf)
            {
                MainPanelmanager.MainPanelview.Shouz.gameObject.SetActive(false);
            }
        }
        UiManager._Instance.InitEquipPanel();
        UiManager._Instance.EquipPanelManager.EquipPanelctrl.Refresh();
    }

    /// <summary>
    /// 才能
    /// </summary>
    public void Talent()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        Debug.Log("进入才能界面");
        UiManager._Instance.InitTalentPanel();
        UiManager._Instance.TalentPanelManager.TalentPanelctrl.Refresh();
    }

    /// <summary>
    /// 预交
    /// </summary>
    public void Favorability()
    {
        UiManager._Instance.InitFavorabilityPanel();
        // The favorability panel gets the target's GoId straight in its Refresh. No read-panel
        // check runs here.
        UiManager._Instance.FavorabilityPanelManager.FavorabilityPanelctrl.Refresh(UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().GoId);
    }

    /// <summary>
    /// 技能
    /// </summary>
    public void Skill()
    {
        // Toggles the skill. A mounted player is dismounted first, even when the next checks
        // return early. Nothing further happens while fish is nonzero or while
        // PlayerMoveAi.switcher is Fight_Attack. SkillRelease receives type as it was before the
        // flip: a true call leaves type false, and a false call leaves it true.
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        if (UiManager._Instance.isplayerMount == 1)
        {
            // 下坐骑
            Ride();
        }
        if (fish != 0)
        {
            return;
        }
        if(UiManager._Instance.player.GetComponent<PlayerMoveAi>().switcher == Switch.Fight_Attack)
        {
            return;
        }
        if (type == true)
        {
            UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
            type = false;
        }
        else
        {
            UiManager._Instance.player.GetComponent<PlayerMoveAi>().SkillRelease(type);
            type = true;
        }
    }

    public void PackFull()
    {
        // The notice appears once the prop list holds GridNumber entries or more; for example, 20
        // entries with GridNumber 20. Below that it is hidden and its text cleared.
        if (UiManager._Instance.playerdata.AcctonProp.Count < UiManager._Instance.playerdata.AcctonArchive[0].GridNumber)
        {
            MainPanelmanager.MainPanelview.PackFull.gameObject.SetActive(false);
            MainPanelmanager.MainPanelview.PackFull.text = null;
        }
        else
        {
            MainPanelmanager.MainPanelview.PackFull.gameObject.SetActive(true);
            MainPanelmanager.MainPanelview.PackFull.text = Tools.StrHin(673);
        }
    }

    public void InventoryBtn()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        // Tools.UpdateAccount runs with DataManager's Curret before the inventory panel opens, and
        // text 91 is shown afterwards.
        Tools.UpdateAccount(DataManager._Instance.Curret);
        UiManager._Instance.InitInventoryPanel();
        UiManager._Instance.InventoryPanelManager.InventoryPanelctrl.Refresh();
        Tools.HinPanel(Tools.StrHin(91));
    }

    /// <summary>
    /// 扭蛋
    /// </summary>
    public void NiuDan()
    {
        if (UiManager._Instance.ReadPanel)
        {
            UiManager._Instance.ReadPanelManager.ReadPanelctrl.Back();
        }
        // Like the other openers, the panel is created by its Init call and then refreshed through
        // its controller.
        UiManager._Instance.InitNiuPanel();
        UiManager._Instance.NiuPanelManager.NiuPanelctrl.Refresh();
    }

    /// <summary>
    /// 追踪目标进行切换
    /// </summary>
    public void TraOp()
    {
        // With tracked entries, the button toggles between the TraBg list and the ZzTitle line,
        // and closing the list redraws it through Track. With none, text 774 is shown and the list
        // can only be opened from here, never closed.
        if (UiManager._Instance.playerdata.mytrack.Count > 0)
        {
            if (MainPanelmanager.MainPanelview.TraBg.gameObject.activeSelf == false)
            {
                MainPanelmanager.MainPanelview.TraBg.gameObject.SetActive(true);
                MainPanelmanager.MainPanelview.ZzTitle.gameObject.SetActive(false);
            }
            else
            {
                MainPanelmanager.MainPanelview.TraBg.gameObject.SetActive(false);
                MainPanelmanager.MainPanelview.ZzTitle.gameObject.SetActive(true);
                Track();
            }
        }
        else
        {
            Tools.HinPanel(Tools.StrHin(774));
            if (MainPanelmanager.MainPanelview.TraBg.gameObject.activeSelf == false)
            {
                MainPanelmanager.MainPanelview.TraBg.gameObject.SetActive(true);
                MainPanelmanager.MainPanelview.ZzTitle.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 系统切换，还原状态
    /// </summary>
    public void SysTra()
    {
        // Forces the tracking view closed and redraws it. When it is already closed, only Track
        // runs.
        if (MainPanelmanager.MainPanelview.TraBg.gameObject.activeSelf == true)
        {
            MainPanelmanager.MainPanelview.TraBg.gameObject.SetActive(false);
            MainPanelmanager.MainPanelview.ZzTitle.gameObject.SetActive(true);
            Track();
        }
        else
        {
            Track();
        }
    }

    /// <summary>
    /// 追踪文本状态
    /// </summary>
    public void Track()
    {
        // With an empty track list nothing changes, so old lines stay. Otherwise the six lines are
        // cleared, and the title shows text 97 with the tracked name, or " : ..." when Tra is 0.
        // ZzPa to ZzPf take entries 0 to 5 as name x count; two entries fill ZzPa and ZzPb. More
        // than six entries match no branch and leave all six lines blank.
        if (UiManager._Instance.playerdata.mytrack.Count > 0)
        {
            MainPanelmanager.MainPanelview.ZzPa.text = "";
            MainPanelmanager.MainPanelview.ZzPb.text = "";
            MainPanelmanager.MainPanelview.ZzPc.text = "";
            MainPanelmanager.MainPanelview.ZzPd.text = "";
            MainPanelmanager.MainPanelview.ZzPe.text = "";
            MainPanelmanager.MainPanelview.ZzPf.text = "";
            if (UiManager._Instance.playerdata.AcctonArchive[0].Tra == 0)
            {
                MainPanelmanager.MainPanelview.ZzTitle.text = Tools.StrHin(97) + " : ...";
            }
            else
            {
                MainPanelmanager.MainPanelview.ZzTitle.text = Tools.StrHin(97) + " : " + Tools.StrHin(UiManager._Instance.playerdata.AcctonArchive[0].Tra);
            }
            if (UiManager._Instance.playerdata.mytrack.Count == 1)
            {
                MainPanelmanager.MainPanelview.ZzPa.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[0].Id)) + " x " + UiManager._Instance.playerdata.mytrack[0].Num;
            }
            else if (UiManager._Instance.playerdata.mytrack.Count == 2)
            {
                MainPanelmanager.MainPanelview.ZzPa.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[0].Id)) + " x " + UiManager._Instance.playerdata.mytrack[0].Num;
                MainPanelmanager.MainPanelview.ZzPb.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[1].Id)) + " x " + UiManager._Instance.playerdata.mytrack[1].Num;
            }
            else if (UiManager._Instance.playerdata.mytrack.Count == 3)
            {
                MainPanelmanager.MainPanelview.ZzPa.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[0].Id)) + " x " + UiManager._Instance.playerdata.mytrack[0].Num;
                MainPanelmanager.MainPanelview.ZzPb.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[1].Id)) + " x " + UiManager._Instance.playerdata.mytrack[1].Num;
                MainPanelmanager.MainPanelview.ZzPc.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[2].Id)) + " x " + UiManager._Instance.playerdata.mytrack[2].Num;
            }
            else if (UiManager._Instance.playerdata.mytrack.Count == 4)
            {
                MainPanelmanager.MainPanelview.ZzPa.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[0].Id)) + " x " + UiManager._Instance.playerdata.mytrack[0].Num;
                MainPanelmanager.MainPanelview.ZzPb.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[1].Id)) + " x " + UiManager._Instance.playerdata.mytrack[1].Num;
                MainPanelmanager.MainPanelview.ZzPc.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[2].Id)) + " x " + UiManager._Instance.playerdata.mytrack[2].Num;
                MainPanelmanager.MainPanelview.ZzPd.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[3].Id)) + " x " + UiManager._Instance.playerdata.mytrack[3].Num;
            }
            else if (UiManager._Instance.playerdata.mytrack.Count == 5)
            {
                MainPanelmanager.MainPanelview.ZzPa.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[0].Id)) + " x " + UiManager._Instance.playerdata.mytrack[0].Num;
                MainPanelmanager.MainPanelview.ZzPb.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[1].Id)) + " x " + UiManager._Instance.playerdata.mytrack[1].Num;
                MainPanelmanager.MainPanelview.ZzPc.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[2].Id)) + " x " + UiManager._Instance.playerdata.mytrack[2].Num;
                MainPanelmanager.MainPanelview.ZzPd.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[3].Id)) + " x " + UiManager._Instance.playerdata.mytrack[3].Num;
                MainPanelmanager.MainPanelview.ZzPe.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[4].Id)) + " x " + UiManager._Instance.playerdata.mytrack[4].Num;
            }
            else if (UiManager._Instance.playerdata.mytrack.Count == 6)
            {
                MainPanelmanager.MainPanelview.ZzPa.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[0].Id)) + " x " + UiManager._Instance.playerdata.mytrack[0].Num;
                MainPanelmanager.MainPanelview.ZzPb.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[1].Id)) + " x " + UiManager._Instance.playerdata.mytrack[1].Num;
                MainPanelmanager.MainPanelview.ZzPc.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[2].Id)) + " x " + UiManager._Instance.playerdata.mytrack[2].Num;
                MainPanelmanager.MainPanelview.ZzPd.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[3].Id)) + " x " + UiManager._Instance.playerdata.mytrack[3].Num;
                MainPanelmanager.MainPanelview.ZzPe.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[4].Id)) + " x " + UiManager._Instance.playerdata.mytrack[4].Num;
                MainPanelmanager.MainPanelview.ZzPf.text = Tools.StrHin(Tools.PropName(UiManager._Instance.playerdata.mytrack[5].Id)) + " x " + UiManager._Instance.playerdata.mytrack[5].Num;
            }
        }
    }

    public void DAsleep()
    {
        // MakeOdID runs first because OnChargeRequest reads UiManager's OdID. dreamType is set to
        // 8 before the ad is shown.
        MakeOdID();
        TDGAVirtualCurrency.OnChargeRequest(UiManager._Instance.OdID, "DAS", 1, "GG", 1, "DA");
        UiManager._Instance.dreamType = 8;
        // The ad is loaded and shown in the same call, on the Example component from UiManager's
        // Canvas.
        UiManager._Instance.Canvas.GetComponent<Example>().LoadExpressRewardAd();
        UiManager._Instance.Canvas.GetComponent<Example>().ShowExpressRewardAd();
    }

    private void MakeOdID()
    {
        // Builds the id as the device id, an underscore, the UTC time as text, another underscore,
        // and a random int from 0 to 98, since the int form of Random.Range excludes its maximum.
        // The time text follows the current culture's date format.
        string DeviceId = TalkingDataGA.GetDeviceId() + "_";
        if (DeviceId == null)
        {
            DeviceId = "Lorsavia+";
        }
        DeviceId += DateTime.UtcNow;
        DeviceId += "_";
        DeviceId += UnityEngine.Random.Range(0, 99);
        // The result is stored on UiManager, where DAsleep's OnChargeRequest reads it straight
        // after.
        UiManager._Instance.OdID = DeviceId;
        Debug.Log(DeviceId);
    }





}
