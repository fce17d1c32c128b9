/*
 * Drives a harvestable or usable world object. Start calls Init, which looks up a Toil record by
 * ToilId, keeps it in ACC and copies its use count, costs and drop ids into the public fields.
 * BotanyOne performs one use: it charges stamina and props, grants rewards, rolls drops and
 * advances the guide step held in AcctonArchive[0]. A negative TimesNumber never counts down. A
 * positive one drops by one per use, and at zero DieCancel either destroys the object or leaves it
 * in place, playing its Die animation on layer 22. GuideR is scheduled with Invoke half a second
 * after a guide step completes.
 */
using UnityEngine;

public class BotanyInteraction : MonoBehaviour
{

    /// <summary>
    /// Matched against a task's NpcId in DieCancel and against a guide step's ObjId in BotanyOne,
    /// so it must equal the id used in those data tables.
    /// </summary>
    public int Id;

    /// <summary>
    /// Paired with Category, this selects the special cases in DieCancel: 9/3 wall, 9/2 door, 9/1
    /// cabinet, 9/4 chair, and 4/10, which re-enables its parent's BoxCollider.
    /// </summary>
    public int Type;

    /// <summary>
    /// Only meaningful together with Type; see the combinations checked in DieCancel.
    /// </summary>
    public int Category;

    //一次性采集次数（小于0表示无限采集）
    public int TimesNumber;

    //触发需要消耗的道具
    public int PropId;

    //消耗体力值
    public int CostEp;

    //需要学习索引
    public int TalentLv;

    //工具需求索引
    public int ToilId;

    //要求工具的id
    public int ToolId;

    //需要扣除的道具数量
    public int PropQTY;

    //掉落npc
    public int DropNpc;

    //掉落物品
    public int DropId;

    //这个是物品的唯一名称
    public int Name;

    //是否是植物种类的
    public bool PlantKind;//植物开启true,非植物开启false

    //骑乘需要的交通工具的id
    public int Ride;

    //制作数量
    public int Number;

    //需要归还的数量
    public int ResNum;

    public int getintid;

    /// <summary>
    /// Set to ToilFalse on the last finite use; while it holds that value BotanyOne only logs and
    /// grants nothing.
    /// </summary>
    public Toilstate toilstate;

    public bool isCountDown = true;//是否开启倒计时

    public float CountDownNumber; //倒计时时间点

    public int CountFrequency; //倒计时频率

    public int AcquisitionID; //采集获得的

    /// <summary>
    /// Toil record fetched in Init. Del, BuffId, Gold, Exp and CropId are read from it directly, so
    /// Init must have run before BotanyOne or DieCancel is called.
    /// </summary>
    private Toil ACC;

    void Start()
    {
        // Because Init runs in Start, the Toil data replaces any inspector values of the copied
        // fields before the first use.
        Init();
    }

    public void Init()
    {
        // Tools.PlayerToil resolves ToilId to its record; the assignments below overwrite the
        // inspector values, including TimesNumber, which is taken from ACC.Num.
        ACC = Tools.PlayerToil(ToilId);
        this.TimesNumber = ACC.Num;
        this.PropId = ACC.PropId;
        this.ToolId = ACC.ToolId;
        this.CostEp = ACC.CostEp;
        this.TalentLv = ACC.Study;
        this.PropQTY = ACC.PropQTY;
        this.DropNpc = ACC.DropNpc;
        this.DropId = ACC.DropId;
    }

    //减为0时取消碰撞
    public void DieCancel()
    {
        // Del decides what happens once TimesNumber reaches zero: 0 removes the object after
        // crediting tasks, 1 keeps it in the scene but retires it, and any other value changes
        // nothing. BotanyOne calls this right after decrementing, so the zero checks below fire on
        // the use that exhausts the count.
        if (ACC.Del == 0)
        {
            if (TimesNumber == 0)
            {
                // Each active task (State 1) whose definition's NpcId equals the Id of the
                // BotanyInteraction on PlayerMoveAi.go gains one count, and reaching NpcNum sets
                // State 2. For example, with NpcNum 3, Number goes from 2 to 3 and the task flips
                // to State 2. That target object is compared, not this one, so PlayerMoveAi.go
                // must still hold an object with this component whenever a task Id matches; it is
                // only cleared after this loop.
                for (int i = 0; i < UiManager._Instance.playerdata.PlayrTask.Count; i++)
                {
                    if (UiManager._Instance.playerdata.PlayrTask[i].State == 1)
                    {
                        for (int j = 0; j < DataManager._Instance.task.Count; j++)
                        {
                            if (DataManager._Instance.task[j].Id == UiManager._Instance.playerdata.PlayrTask[i].Id && DataManager._Instance.task[j].NpcId == UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<BotanyInteraction>().Id)
                            {
                                UiManager._Instance.playerdata.PlayrTask[i].Number++;
                                if (UiManager._Instance.playerdata.PlayrTask[i].Number >= DataManager._Instance.task[j].NpcNum)
                                {
                                    UiManager._Instance.playerdata.PlayrTask[i].State = 2;
                                }
                            }
                        }
                    }
                }

                // Done before Destroy, so the player's target and the main panel stop referring to
                // this object before it goes; FindEBt then runs with the target already cleared.
                UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go = null;
                this.gameObject.layer = 22;
                UiManager._Instance.MainPanelManager.MainPanelctrl.Opt = 0;
                UiManager._Instance.MainPanelManager.MainPanelctrl.Refresh();
                UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().FindEBt();

                // For a wall, the parent's BoxCollider is switched back on. The saved building
                // whose ID matches the parent's ObjectControlManager Id and whose x, y, z equal
                // the grandparent's localPosition has its manufacturing fields zeroed, and break
                // stops at the first match. The floats are compared exactly, so the saved
                // coordinates must equal the transform's values precisely.
                if (this.Type == 9 && this.Category == 3)//墙
                {
                    this.gameObject.transform.parent.transform.GetComponent<BoxCollider>().enabled = true;
                    for (int i = 0; i < UiManager._Instance.playerdata.PlayerArchitecture.Count; i++)
                    {
                        if (this.gameObject.transform.parent.gameObject.GetComponent<ObjectControlManager>().Id == UiManager._Instance.playerdata.PlayerArchitecture[i].ID && this.gameObject.transform.parent.gameObject.transform.parent.localPosition.x == UiManager._Instance.playerdata.PlayerArchitecture[i].x && this.gameObject.transform.parent.gameObject.transform.parent.localPosition.y == UiManager._Instance.playerdata.PlayerArchitecture[i].y && this.gameObject.transform.parent.gameObject.transform.parent.localPosition.z == UiManager._Instance.playerdata.PlayerArchitecture[i].z)
                        {
                            UiManager._Instance.playerdata.PlayerArchitecture[i].isManufacture = 0;
                            UiManager._Instance.playerdata.PlayerArchitecture[i].MakingObj = 0;
                            UiManager._Instance.playerdata.PlayerArchitecture[i].MakingTime = 0;
                            UiManager._Instance.playerdata.PlayerArchitecture[i].MakingNumberObj = 0;
                            UiManager._Instance.playerdata.PlayerArchitecture[i].UpTime = 0;
                            break;
                        }
                    }
                }
                if (this.Type == 4 && this.Category == 10)//酒坊屋顶
                {
                    this.gameObject.transform.parent.transform.GetComponent<BoxCollider>().enabled = true;
                }
                Destroy(this.gameObject);
            }
        }
        else
        {
            // Del 1 keeps the object but retires it; a Del other than 0 or 1 does nothing when the
            // count runs out.
            if (TimesNumber == 0)
            {
                if (ACC.Del == 1)
                {

                    UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go = null;
                    if (this.Type == 9 && this.Category == 2)//门
                    {

                        this.gameObject.transform.GetComponent<BoxCollider>().enabled = false;

                    }
                    if (this.Type == 9 && this.Category == 1)//柜子
                    {

                        this.gameObject.tag = "Untagged";
                    }
                    // The else belongs only to this chair check. Doors, cabinets and every other
                    // non-chair also set Die on their first child's Animator, while a chair sets
                    // it on its own Animator.
                    if (this.Type == 9 && this.Category == 4)//椅子
                    {

                        this.gameObject.transform.GetComponent<Animator>().SetBool("Die", true);
                    }
                    else
                    {

                        this.gameObject.transform.GetChild(0).transform.GetComponent<Animator>().SetBool("Die", true);
                    }
                    // Layer 22 is the same layer the destroy path sets, so both retirement styles
                    // put the object on it before FindEBt runs.
                    this.gameObject.layer = 22;
                    UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().FindEBt();
                }
            }
        }
    }

    //卸载作物
    public void OvreCrop()
    {
        // Hides the child named crop rather than destroying it, so it stays in the hierarchy.
        this.gameObject.transform.Find("crop").gameObject.SetActive(false);
    }
    /// <summary>
    /// Runs 0.5 s after a guide step completes in BotanyOne. It refreshes the diary panel and saves
    /// the account through Tools.UpdateAccount. CancelInvoke then drops any other pending GuideR
    /// calls on this component, so several completions queued close together give one refresh.
    /// </summary>
    public void GuideR()
    {
        UiManager._Instance.MainPanelManager.MainPanelctrl.DiaryR();
        Tools.UpdateAccount(DataManager._Instance.Curret);
        CancelInvoke("GuideR");
    }
    private void OutAtt()
    {
    }


    // 采集
    public void BotanyOne()
    {
        // Objects with PlantKind false are ignored. TimesNumber below zero means unlimited use, so
        // that branch neither decrements nor calls DieCancel; a positive count takes the finite
        // branch.
        if (PlantKind)
        {
            // With zero uses left or ToilFalse set, control falls to the log at the end, so a
            // retired object gives nothing more.
            if (TimesNumber != 0 && toilstate != Toilstate.ToilFalse)
            {
                if (TimesNumber < 0)
                {
                    // Volume is read from the saved Sound setting on every use, so a changed
                    // setting applies to the next harvest.
                    this.gameObject.transform.GetComponent<AudioSource>().volume = UiManager._Instance.playerdata.AcctonArchive[0].Sound;
                    this.gameObject.transform.GetComponent<AudioSource>().Play();
                    Debug.Log("无限");
                    // Unlike the final-use branch, props are charged here without first checking
                    // that PropId and PropQTY are positive.
                    Tools.PlayerDeductEp(CostEp);
                    Tools.PlayerCosProp(PropId, PropQTY);
                    // Each use appends a new PlayerBuff with the configured Id, so repeated
                    // harvests add one entry each.
                    if (ACC.BuffId > 0)//buff
                    {
                        PlayerBuff playerBuff = new PlayerBuff();
                        playerBuff.Id = ACC.BuffId;
                        UiManager._Instance.playerdata.PlayerBuff.Add(playerBuff);
                    }
                    if (ACC.Gold > 0)
                    {
                        UiManager._Instance.playerdata.AcctonArchive[0].Gold += ACC.Gold;
                        Tools.HinGoldPanel(Tools.StrHin(106) + "+" + ACC.Gold);
                    }
                    // Experience is granted only below MaxLV; at the cap both the gain and its
                    // popup are skipped. PlayerIncreaseExp runs after Exp has been raised.
                    if (ACC.Exp > 0)
                    {
                        if (UiManager._Instance.playerdata.AcctonArchive[0].LV < UiManager._Instance.playerdata.AcctonArchive[0].MaxLV)
                        {
                            UiManager._Instance.playerdata.AcctonArchive[0].Exp += ACC.Exp;
                            Tools.HinExpPanel(Tools.StrHin(107) + "+" + ACC.Exp);
                            Tools.PlayerIncreaseExp();
                        }
                    }
                    // Each dropnpc row with this Id rolls separately. Random.Range(0, 10000)
                    // yields 0 to 9999 and the spawn happens when Ratio >= roll, so Ratio 2500
                    // gives 2501 chances in 10000, Ratio 0 still gives 1 in 10000, and 9999 or
                    // more always spawns.
                    if (ACC.DropNpc != 0)
                    {
                        for (int i = 0; i < DataManager._Instance.dropnpc.Count; i++)
                        {
                            if (DataManager._Instance.dropnpc[i].Id == ACC.DropNpc)
                            {
                                int rati = Random.Range(0, 10000);
                                if (DataManager._Instance.dropnpc[i].Ratio >= rati)
                                {
                                    // Type 1 spawns here with its collider off and a DropEnemy
                                    // pointing back at this object. Type 2 does the same with
                                    // DropNpcH and an offset p of (0, 3, 0). Type 3 is handled
                                    // only in the final-use branch.
                                    if (DataManager._Instance.dropnpc[i].Type == 1)//Enemy
                                    {
                                        GameObject go = Tools.GenerateTWO(0, DataManager._Instance.dropnpc[i].NpcId, this.gameObject.transform.position, 0, 0, 0);
                                        // The position is set again after GenerateTWO, so the
                                        // spawn ends up at this object whatever GenerateTWO did
                                        // with the position passed to it.
                                        go.transform.position = this.gameObject.transform.position;
                                        go.transform.GetComponent<BoxCollider>().enabled = false;
                                        go.AddComponent<DropEnemy>();
                                        go.GetComponent<DropEnemy>().go = this.gameObject;
                                    }
                                    if (DataManager._Instance.dropnpc[i].Type == 2)//Flying
                                    {
                                        GameObject go = Tools.GenerateTWO(0, DataManager._Instance.dropnpc[i].NpcId, this.gameObject.transform.position, 0, 0, 0);
                                        go.transform.position = this.gameObject.transform.position;
                                        var posS = new Vector3(0, 3, 0);
                                        go.transform.GetComponent<BoxCollider>().enabled = false;
                                        go.AddComponent<DropNpcH>();
                                        go.GetComponent<DropNpcH>().go = this.gameObject;
                                        go.GetComponent<DropNpcH>().p = posS;
                                    }
                                }
                            }
                        }
                    }
                    // Every drop row with this Id is resolved by index through Tools.DropOutTWO. A
                    // null product is only logged; otherwise its PropId and Amount go to
                    // Tools.PlayerGatherTWO.
                    if (ACC.DropId != 0)
                    {
                        for (int i = 0; i < DataManager._Instance.drop.Count; i++)
                        {
                            if (DataManager._Instance.drop[i].Id == ACC.DropId)
                            {
                                Product product = Tools.DropOutTWO(i);
                                if (product == null)
                                {
                                    Debug.Log("掉落物品不存在！");
                                }
                                else
                                {
                                    Tools.PlayerGatherTWO(product.PropId, product.Amount);
                                }
                            }
                        }
                    }
                    // Only the first guide row whose Id equals the current GuideId is examined,
                    // since every branch ends in break. Progress rises by one per use of the
                    // object named by ObjId. If the step has a PropID, GuidePar is replaced with
                    // Tools.NowPropNum for that prop. Example: with Par 5, GuidePar goes from 4 to
                    // 5 and the step completes: GuidePar resets to 0, OnCompleted is sent for the
                    // old id, and OnBegin for GuideId + 1.
                    for (int i = 0; i < DataManager._Instance.guide.Count; i++)
                    {
                        if (DataManager._Instance.guide[i].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
                        {
                            if (DataManager._Instance.guide[i].Type == 1 && this.Id == DataManager._Instance.guide[i].ObjId)
                            {
                                UiManager._Instance.playerdata.AcctonArchive[0].GuidePar++;
                                UiManager._Instance.MainPanelManager.MainPanelview.DiaTp.text = "" + Tools.StrHin(DataManager._Instance.guide[i].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar + "/" + DataManager._Instance.guide[i].Par + "]";
                                if (DataManager._Instance.guide[i].PropID > 0)
                                {
                                    int num = Tools.NowPropNum(DataManager._Instance.guide[i].PropID);
                                    if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar != num)
                                    {
                                        UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = num;
                                    }
                                    // The text is rewritten with num only while num does not
                                    // exceed Par; above Par the text set just above, showing the
                                    // pre-overwrite GuidePar, stays.
                                    if (DataManager._Instance.guide[i].Par >= num)
                                    {
                                        UiManager._Instance.MainPanelManager.MainPanelview.DiaTp.text = "" + Tools.StrHin(DataManager._Instance.guide[i].TaTX) + "[" + num + "/" + DataManager._Instance.guide[i].Par + "]";
                                    }
                                }
                                if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[i].Par)
                                {
                                    Tools.HinPanel(Tools.StrHin(619));
                                    UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
                                    TDGAMission.OnCompleted("" + UiManager._Instance.playerdata.AcctonArchive[0].GuideId);
                                    UiManager._Instance.playerdata.AcctonArchive[0].GuideId++;
                                    TDGAMission.OnBegin("" + UiManager._Instance.playerdata.AcctonArchive[0].GuideId);
                                    // Invoke calls GuideR by its name string, so renaming the
                                    // method breaks this call.
                                    Invoke("GuideR", 0.5f);
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();
                }

                else
                {
                    // TimesNumber - 1 > 0 holds while at least two uses remain. These intermediate
                    // uses charge stamina and props and give only the CropId drop; the use that
                    // brings the count to zero takes the else branch with the full rewards.
                    // Example: starting at 3, uses one and two go here (3→2, 2→1) and the third
                    // goes to else (1→0).
                    if (TimesNumber - 1 > 0)
                    {
                        this.gameObject.transform.GetComponent<AudioSource>().volume = UiManager._Instance.playerdata.AcctonArchive[0].Sound;
                        this.gameObject.transform.GetComponent<AudioSource>().Play();
                        Tools.PlayerDeductEp(CostEp);
                        Tools.PlayerCosProp(PropId, PropQTY);
                        // CropId rows are resolved the same way as DropId in the other branches.
                        if (ACC.CropId != 0)
                        {
                            for (int i = 0; i < DataManager._Instance.drop.Count; i++)
                            {
                                if (DataManager._Instance.drop[i].Id == ACC.CropId)
                                {
                                    Product product = Tools.DropOutTWO(i);
                                    if (product == null)
                                    {
                                        Debug.Log("掉落物品不存在！");
                                    }
                                    else
                                    {
                                        Tools.PlayerGatherTWO(product.PropId, product.Amount);
                                    }
                                }
                            }
                        }
                        // Intermediate uses follow only prop-count guide steps (Type 1 with PropID
                        // > 0); steps that count uses of ObjId are not advanced here.
                        for (int i = 0; i < DataManager._Instance.guide.Count; i++)
                        {
                            if (DataManager._Instance.guide[i].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
                            {
                                if (DataManager._Instance.guide[i].Type == 1 && DataManager._Instance.guide[i].PropID > 0)
                                {
                                    int num = Tools.NowPropNum(DataManager._Instance.guide[i].PropID);
                                    if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar != num)
                                    {
                                        UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = num;
                                    }
                                    if (DataManager._Instance.guide[i].Par >= num)
                                    {
                                        UiManager._Instance.MainPanelManager.MainPanelview.DiaTp.text = "" + Tools.StrHin(DataManager._Instance.guide[i].TaTX) + "[" + num + "/" + DataManager._Instance.guide[i].Par + "]";
                                    }

                                    if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[i].Par)
                                    {
                                        Tools.HinPanel(Tools.StrHin(619));
                                        UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
                                        TDGAMission.OnCompleted("" + UiManager._Instance.playerdata.AcctonArchive[0].GuideId);
                                        UiManager._Instance.playerdata.AcctonArchive[0].GuideId++;
                                        TDGAMission.OnBegin("" + UiManager._Instance.playerdata.AcctonArchive[0].GuideId);
                                        Invoke("GuideR", 0.5f);
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }

                    else
                    {
                        // Set first, so the check at the top of BotanyOne rejects any further use
                        // even before DieCancel retires the object.
                        this.toilstate = Toilstate.ToilFalse;
                        Tools.PlayerDeductEp(CostEp);
                        // On this path props are charged only when both the prop id and the
                        // quantity are positive.
                        if (PropId > 0 && PropQTY > 0)
                        {
                            Tools.PlayerCosProp(PropId, PropQTY);
                        }
                        if (ACC.BuffId > 0)//buff
                        {
                            PlayerBuff playerBuff = new PlayerBuff();
                            playerBuff.Id = ACC.BuffId;
                            UiManager._Instance.playerdata.PlayerBuff.Add(playerBuff);
                        }
                        if (ACC.Gold > 0)
                        {
                            UiManager._Instance.playerdata.AcctonArchive[0].Gold += ACC.Gold;
                            Tools.HinGoldPanel(Tools.StrHin(106) + "+" + ACC.Gold);
                        }
                        if (ACC.Exp > 0)
                        {
                            if (UiManager._Instance.playerdata.AcctonArchive[0].LV < UiManager._Instance.playerdata.AcctonArchive[0].MaxLV)
                            {
                                UiManager._Instance.playerdata.AcctonArchive[0].Exp += ACC.Exp;
                                Tools.HinExpPanel(Tools.StrHin(107) + "+" + ACC.Exp);
                                Tools.PlayerIncreaseExp();
                            }
                        }
                        if (ACC.DropNpc != 0)
                        {
                            for (int i = 0; i < DataManager._Instance.dropnpc.Count; i++)
                            {
                                if (DataManager._Instance.dropnpc[i].Id == ACC.DropNpc)
                                {
                                    int rati = Random.Range(0, 10000);
                                    if (DataManager._Instance.dropnpc[i].Ratio >= rati)
                                    {
                                        if (DataManager._Instance.dropnpc[i].Type == 1)//Enemy
                                        {
                                            GameObject go = Tools.GenerateTWO(0, DataManager._Instance.dropnpc[i].NpcId, this.gameObject.transform.position, 0, 0, 0);
                                            go.transform.position = this.gameObject.transform.position;
                                            go.transform.GetComponent<BoxCollider>().enabled = false;
                                            go.AddComponent<DropEnemy>();
                                            go.GetComponent<DropEnemy>().go = this.gameObject;
                                        }
                                        if (DataManager._Instance.dropnpc[i].Type == 2)//Flying
                                        {
                                            GameObject go = Tools.GenerateTWO(0, DataManager._Instance.dropnpc[i].NpcId, this.gameObject.transform.position, 0, 0, 0);
                                            go.transform.position = this.gameObject.transform.position;
                                            var posS = new Vector3(0, 3, 0);
                                            go.transform.GetComponent<BoxCollider>().enabled = false;
                                            go.AddComponent<DropNpcH>();
                                            go.GetComponent<DropNpcH>().go = this.gameObject;
                                            go.GetComponent<DropNpcH>().p = posS;
                                        }
                                        // Type 3 works like type 2 but with an offset of (0, 2,
                                        // 0), and appears only in this branch.
                                        if (DataManager._Instance.dropnpc[i].Type == 3)//Flying
                                        {
                                            GameObject go = Tools.GenerateTWO(0, DataManager._Instance.dropnpc[i].NpcId, this.gameObject.transform.position, 0, 0, 0);
                                            go.transform.position = this.gameObject.transform.position;
                                            var posS = new Vector3(0, 2, 0);
                                            go.transform.GetComponent<BoxCollider>().enabled = false;
                                            go.AddComponent<DropNpcH>();
                                            go.GetComponent<DropNpcH>().go = this.gameObject;
                                            go.GetComponent<DropNpcH>().p = posS;
                                        }
                                    }
                                }
                            }
                        }

                        if (ACC.DropId != 0)
                        {
                            for (int i = 0; i < DataManager._Instance.drop.Count; i++)
                            {
                                if (DataManager._Instance.drop[i].Id == ACC.DropId)
                                {
                                    Product product = Tools.DropOutTWO(i);
                                    if (product == null)
                                    {
                                        Debug.Log("掉落物品不存在！");
                                    }
                                    else
                                    {
                                        Tools.PlayerGatherTWO(product.PropId, product.Amount);
                                    }
                                }

                            }
                            // This prop-count guide check is nested inside the DropId block, so it
                            // runs only when ACC.DropId is non-zero.
                            for (int i = 0; i < DataManager._Instance.guide.Count; i++)
                            {
                                if (DataManager._Instance.guide[i].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
                                {
                                    if (DataManager._Instance.guide[i].Type == 1 && DataManager._Instance.guide[i].PropID > 0)
                                    {
                                        int num = Tools.NowPropNum(DataManager._Instance.guide[i].PropID);
                                        if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar != num)
                                        {
                                            UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = num;
                                        }
                                        if (DataManager._Instance.guide[i].Par >= num)
                                        {
                                            UiManager._Instance.MainPanelManager.MainPanelview.DiaTp.text = "" + Tools.StrHin(DataManager._Instance.guide[i].TaTX) + "[" + num + "/" + DataManager._Instance.guide[i].Par + "]";
                                        }

                                        if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[i].Par)
                                        {
                                            Tools.HinPanel(Tools.StrHin(619));
                                            UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
                                            TDGAMission.OnCompleted("" + UiManager._Instance.playerdata.AcctonArchive[0].GuideId);
                                            UiManager._Instance.playerdata.AcctonArchive[0].GuideId++;
                                            TDGAMission.OnBegin("" + UiManager._Instance.playerdata.AcctonArchive[0].GuideId);
                                            Invoke("GuideR", 0.5f);
                                            break;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        // Use-count guide steps (PropID 0 and ObjId equal to this Id) advance by
                        // one on this final use. This loop runs after the prop-count loop, so if
                        // that loop already advanced GuideId, this one looks up the next step.
                        for (int i = 0; i < DataManager._Instance.guide.Count; i++)
                        {
                            if (DataManager._Instance.guide[i].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
                            {
                                if (DataManager._Instance.guide[i].Type == 1 && DataManager._Instance.guide[i].PropID == 0 && this.Id == DataManager._Instance.guide[i].ObjId)
                                {
                                    UiManager._Instance.playerdata.AcctonArchive[0].GuidePar++;
                                    UiManager._Instance.MainPanelManager.MainPanelview.DiaTp.text = "" + Tools.StrHin(DataManager._Instance.guide[i].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar + "/" + DataManager._Instance.guide[i].Par + "]";

                                    if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[i].Par)
                                    {
                                        Tools.HinPanel(Tools.StrHin(619));
                                        UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
                                        TDGAMission.OnCompleted("" + UiManager._Instance.playerdata.AcctonArchive[0].GuideId);
                                        UiManager._Instance.playerdata.AcctonArchive[0].GuideId++;
                                        TDGAMission.OnBegin("" + UiManager._Instance.playerdata.AcctonArchive[0].GuideId);
                                        Invoke("GuideR", 0.5f);
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // Decremented after the rewards on both finite paths; DieCancel below sees the
                    // new value.
                    TimesNumber--;
                    UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();

                    // ResNum > 0 triggers MapResN.ResN once, which needs a MapResN on this object;
                    // zeroing ResNum keeps later uses from calling it again.
                    if (ResNum > 0)
                    {
                        this.gameObject.GetComponent<MapResN>().ResN();
                        ResNum = 0;
                    }
                    // Only the finite path reaches this call, and DieCancel acts only once
                    // TimesNumber has just become 0.
                    DieCancel();
                }
            }
            else
            {
                Debug.Log("它需要一段时间生长出来");
            }
        }
    }
}
