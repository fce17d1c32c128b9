/*
 * Drives the build-mode buttons: FixedUpdate slides this object to world y 132 or y -131 depending
 * on BodyStr, and Onclick acts on the selected object UiManager._Instance.OptForObject according
 * to Type. Type 1 confirms a placement, either saving a moved building's new position or charging
 * for and recording a new one; Type 2 removes a placed building and lowers its stock counts; Type
 * 3 turns it 90 degrees; Type 4 starts its countdown. Saved buildings are found in
 * playerdata.PlayerArchitecture by matching Id plus the exact BuilPos stored on the object, so
 * every branch that moves an object rewrites the record and BuilPos together. Init must run before
 * the button reacts to clicks, and most branches end by saving through Tools.UpdateAccount.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BodyBtnItem : MonoBehaviour
{
    public Button Btn;
    public int str;
    /// <summary>
    /// Selects the Onclick action: 1 confirm placement or purchase, 2 delete, 3 rotate, 4
    /// countdown; any other value only clears BuildPanelview.isMouseDown.
    /// </summary>
    public int Type;
    //0默认 1出现主界面 下落 2出现建造按钮界面 上升
    public int BodyStr;
    /// <summary>
    /// Found as the child named CountDownBtn in Init and handed to the selected object by a Type 4
    /// click.
    /// </summary>
    public Button CountDownBtn;

    /// <summary>
    /// Not a Unity message, so other code must call it; each call adds another Onclick listener, so
    /// calling it twice makes one click run Onclick twice. If no child named CountDownBtn exists,
    /// Find returns null and the GetComponent call throws.
    /// </summary>
    public void Init() 
    {
        Btn = transform.GetComponent<Button>();
        Btn.onClick.AddListener(Onclick);
        CountDownBtn = transform.Find("CountDownBtn").GetComponent<Button>();
    }

    /// <summary>
    /// Runs every physics step; MoveTowards never overshoots, so the object lands exactly on the
    /// target and the distance check of 2 then ends the slide. With a fixed step of 0.02 s each
    /// step moves 1000 × 0.02 = 20 units, so a slide from y -131 to 132 (263 units) takes 14 steps.
    /// </summary>
    private void FixedUpdate()
    {
        
        if (BodyStr == 1)
        {
            // Only y changes; x and z are taken from the current world position on each step.
            Vector3 targetPositioin = new Vector3(transform.position.x, 132, transform.position.z);
            transform.position = Vector3.MoveTowards(transform.position, targetPositioin, 1000* Time.fixedDeltaTime);
            float distance = Vector3.Distance(transform.position, targetPositioin);
            if (distance <= 2)
            {
                BodyStr = 0;
            }
        }
        else if (BodyStr == 2)
        {
            Vector3 targetPositioin = new Vector3(transform.position.x, -131, transform.position.z);
            transform.position = Vector3.MoveTowards(transform.position, targetPositioin, 1000* Time.fixedDeltaTime);
            float distance = Vector3.Distance(transform.position, targetPositioin);
            if (distance <= 2)
            {
                // Reaching the lowered position restores the build panel: BtnTrue is called,
                // isMouseDown is set back to true after Onclick cleared it, and any still-selected
                // object gets MaterColorEntity applied and is deselected.
                UiManager._Instance.BuildPanelManager.BuildPanelctrl.BtnTrue();
                UiManager._Instance.BuildPanelManager.BuildPanelview.isMouseDown = true;
                if(UiManager._Instance.OptForObject!=null)
                {
                    Tools.MaterColorEntity(UiManager._Instance.OptForObject);
                    UiManager._Instance.OptForObject = null;
                }
                BodyStr = 0;
            }
        }

    }

    //关闭对话框
    public void GuideR()
    {
        // Reached through Invoke("GuideR", 0.5f) after a guide step completes in Onclick.
        // CancelInvoke drops any other pending GuideR calls, so several completions queued within
        // the half second produce only this one run.
        UiManager._Instance.MainPanelManager.MainPanelctrl.DiaryR();
        Tools.UpdateAccount(DataManager._Instance.Curret);
        CancelInvoke("GuideR");
    }


    //拖动物体
    public void Onclick()
    {
        // Cleared on every click, whatever Type is; the FixedUpdate slide with BodyStr 2 is what
        // sets it back to true.
        UiManager._Instance.BuildPanelManager.BuildPanelview.isMouseDown = false;
        if (Type == 1)
        {
            // With nothing selected, a Type 1 click does nothing more.
            if (UiManager._Instance.OptForObject == null)
            {
                return;
            }

            //如果位置不合理，还原位置，并不执行操作
            if(!UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuildingSize.GetComponent<BuildingSize>().isOK)
            {
                // An invalid spot shows a hint and, for a building that already has a saved
                // record, snaps its parent back to BuilPos, its last saved local position. A new
                // purchase has no record yet, so the loop finds nothing and the object stays where
                // it is; in both cases the object remains selected and nothing is saved.
                Tools.HinPanel(Tools.StrHin(735));
                for(int i=0;i< UiManager._Instance.playerdata.PlayerArchitecture.Count; i++)
                {
                    // Records are matched by Id and by exact float equality of x, y and z against
                    // BuilPos, which is why BuilPos has to stay equal to the record's stored
                    // position.
                    if(UiManager._Instance.playerdata.PlayerArchitecture[i].ID== UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().Id&& UiManager._Instance.playerdata.PlayerArchitecture[i].x== UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.x
                        && UiManager._Instance.playerdata.PlayerArchitecture[i].y == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.y && UiManager._Instance.playerdata.PlayerArchitecture[i].z == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.z)
                    {
                        UiManager._Instance.OptForObject.transform.parent.transform.localPosition = new Vector3(UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.x, UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.y, UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.z);
                            return;
                    }
                }
                return;
            }
            //找到对应的数据
            if (UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilInt != 1)
            {

                    // A BuilInt other than 1 marks an object that already has a record: the first
                    // matching record and BuilPos both move to the parent's current localPosition.
                    // If no record matches, nothing changes here, but the save further down still
                    // runs.
                    for (int i = 0; i < UiManager._Instance.playerdata.PlayerArchitecture.Count; i++)
                {
                    if (UiManager._Instance.playerdata.PlayerArchitecture[i].ID == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().Id && UiManager._Instance.playerdata.PlayerArchitecture[i].x == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.x
                        && UiManager._Instance.playerdata.PlayerArchitecture[i].y == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.y && UiManager._Instance.playerdata.PlayerArchitecture[i].z == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.z)
                    {
                          
                        Debug.Log("变更位置完成");
                        UiManager._Instance.playerdata.PlayerArchitecture[i].x= UiManager._Instance.OptForObject.transform.parent.transform.localPosition.x;
                        UiManager._Instance.playerdata.PlayerArchitecture[i].y = UiManager._Instance.OptForObject.transform.parent.transform.localPosition.y;
                        UiManager._Instance.playerdata.PlayerArchitecture[i].z = UiManager._Instance.OptForObject.transform.parent.transform.localPosition.z;

                            // BuilPos is updated right after the record so the pair stays equal;
                            // changing only one would make later move, delete and rotate lookups
                            // miss this building.
                            UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.x= UiManager._Instance.OptForObject.transform.parent.transform.localPosition.x ;
                            UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.y = UiManager._Instance.OptForObject.transform.parent.transform.localPosition.y;
                            UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.z = UiManager._Instance.OptForObject.transform.parent.transform.localPosition.z;
                            Tools.UpdateAccount(DataManager._Instance.Curret);

                        break;
                    }
                }


                    

            }
            else
            { //扣除购买费用
                // BuilInt 1 marks an unbought object: if Tools.PlayerDeduct returns false for its
                // Id, a hint is shown and the click ends with the object still selected and
                // nothing recorded.
                if (!Tools.PlayerDeduct(UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().Id))
                {
                    Tools.HinPanel(Tools.StrHin(524));
                    return;
                }
                
                //扣除金钱
                IsBuyOK();

                Debug.Log("13332");
                //添加到数据中
                Architecture Architectursx = new Architecture();
                Architectursx.ID = UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().Id;
                // New records store localPosition, as moves do.
                Architectursx.x = UiManager._Instance.OptForObject.transform.parent.transform.localPosition.x;
                Architectursx.y = UiManager._Instance.OptForObject.transform.parent.transform.localPosition.y;
                Architectursx.z = UiManager._Instance.OptForObject.transform.parent.transform.localPosition.z;

                // BuilPos takes the record's values so later move, delete and rotate clicks can
                // find this record.
                UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.x = Architectursx.x;
                UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.y = Architectursx.y;
                UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.z = Architectursx.z;

                // Rotation comes from the parent's world eulerAngles, each in the range 0 to 360,
                // which is the same way the Type 3 branch stores it.
                Architectursx.Rotx = UiManager._Instance.OptForObject.transform.parent.transform.eulerAngles.x;
                Architectursx.Roty = UiManager._Instance.OptForObject.transform.parent.transform.eulerAngles.y;
                Architectursx.Rotz = UiManager._Instance.OptForObject.transform.parent.transform.eulerAngles.z;
                Architectursx.Grid= UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().Grid;

                UiManager._Instance.playerdata.PlayerArchitecture.Add(Architectursx);


                Debug.Log("133D32");
                //将状态改为回收
                UiManager._Instance.AtPresentObj.GetComponent<ObjectControlManager>().BuilInt = 0;
                //库存清空
                UiManager._Instance.AtPresentObj.GetComponent<ObjectControlManager>().isNo = true;

                //检车引导任务
                for (int j = 0; j < DataManager._Instance.guide.Count; j++)
                {
                    // Looks for the guide entry whose Id is the current GuideId in
                    // AcctonArchive[0]; only the first match is examined, and the loop stops there
                    // whatever its Type.
                    if (DataManager._Instance.guide[j].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
                    {
                        // For a Type 5 entry, each purchase of a building whose ID equals ObjId
                        // adds one to GuidePar.
                        if(DataManager._Instance.guide[j].Type == 5)
                        {
                            if(Architectursx.ID==DataManager._Instance.guide[j].ObjId)
                            {

                                UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = UiManager._Instance.playerdata.AcctonArchive[0].GuidePar + 1;

                                // The guide text is followed by the progress; for example,
                                // GuidePar 2 and Par 3 append "[2/3]".
                                UiManager._Instance.MainPanelManager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX)+"[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar.ToString() + "/" + DataManager._Instance.guide[j].Par + "]";

                                // Reaching Par completes the step: progress resets to 0, the old
                                // GuideId is reported as completed, GuideId advances by one and is
                                // reported as begun, and GuideR runs after 0.5 s.
                                if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[j].Par)
                                {
                                    Tools.HinPanel(Tools.StrHin(619));

                                    UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
                                    TDGAMission.OnCompleted(UiManager._Instance.playerdata.AcctonArchive[0].GuideId.ToString());
                                    UiManager._Instance.playerdata.AcctonArchive[0].GuideId = UiManager._Instance.playerdata.AcctonArchive[0].GuideId + 1;
                                    TDGAMission.OnBegin(UiManager._Instance.playerdata.AcctonArchive[0].GuideId.ToString());
                                    Invoke("GuideR", 0.5f);
                                }
                            }
                         

                        }
                        break;
                    }
                }
            }
            // Both the move and purchase paths reach this save, after which the click leaves build
            // mode.
            Tools.UpdateAccount(DataManager._Instance.Curret);
            UiManager._Instance.AtPresentObj = null;

            UiManager._Instance.MainPanelManager.MainPanelctrl.isLand = false;
            // BtnFalse is the counterpart of the BtnTrue call made when the bar slides down in
            // FixedUpdate.
            UiManager._Instance.BuildPanelManager.BuildPanelctrl.BtnFalse();
            Camera.main.GetComponent<ScaleAndMove>().istrue = false;

            UiManager._Instance.MainPanelManager.MainPanelctrl.isLand = true;

            if (UiManager._Instance.OptForObject!=null)
            {
                // For a still-selected object, its go is stored as MainPanelctrl.Temp, the
                // Building mesh is hidden, isTarget is cleared, MaterColorEntity is applied and
                // the selection is dropped.
                UiManager._Instance.MainPanelManager.MainPanelctrl.Temp = UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().go;
                //隐藏显示
                UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().Building.GetComponent<MeshRenderer>().enabled = false;


                UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().isTarget = false;
                Tools.MaterColorEntity(UiManager._Instance.OptForObject);
                UiManager._Instance.OptForObject = null;
            }
            if (UiManager._Instance.AtPresentObj != null)
            {
                //将桥销毁
                Destroy(UiManager._Instance.AtPresentObj.transform.parent.gameObject);
                UiManager._Instance.AtPresentObj = null;
            }



        }
        //删除
        else if (Type == 2)
        { if (UiManager._Instance.OptForObject != null)
            {
                // Response is turned off first, so it stays off even when no record is found and
                // nothing is removed.
                UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().Response = false;

                // Only an object with a record (BuilInt not 1) is removed from data and scene; an
                // unbought preview only gets Tools.BuilBtnBack.
                if (UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilInt != 1)
                {
                    //找到对应的数据
                    for (int i = 0; i < UiManager._Instance.playerdata.PlayerArchitecture.Count; i++)
                    {
                        if (UiManager._Instance.playerdata.PlayerArchitecture[i].ID == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().Id && UiManager._Instance.playerdata.PlayerArchitecture[i].x == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.x
                            && UiManager._Instance.playerdata.PlayerArchitecture[i].y == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.y && UiManager._Instance.playerdata.PlayerArchitecture[i].z == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.z)
                        {
                            Debug.Log("进入删除");
                            //找到对应的库存
                            for (int j=0;j< DataManager._Instance.item.Count; j++)
                            {
                                    // The first config item whose ObjectId is the building's ID
                                    // decides which stock counts go down, undoing the increments
                                    // IsBuyOK made at purchase. Both counts stop at 0 instead of
                                    // going negative, and a missing entry leaves that count
                                    // unchanged.
                                    if(DataManager._Instance.item[j].ObjectId==UiManager._Instance.playerdata.PlayerArchitecture[i].ID)
                                    {
                                        //除去种类物品
                                        if(DataManager._Instance.item[j].Type>0)
                                        {
                                            // The type count is lowered only for items whose Type
                                            // is above 0.
                                            for(int t=0;t< UiManager._Instance.playerdata.PlayerTypeStorageNumber.Count; t++)
                                            {
                                                if(DataManager._Instance.item[j].Type == UiManager._Instance.playerdata.PlayerTypeStorageNumber[t].Id)
                                                {
                                                    if(UiManager._Instance.playerdata.PlayerTypeStorageNumber[t].Number>0)
                                                    UiManager._Instance.playerdata.PlayerTypeStorageNumber[t].Number = UiManager._Instance.playerdata.PlayerTypeStorageNumber[t].Number-1;
                                                    break;
                                                }
                                            }
                                        }

                                      

                                        for (int t = 0; t< UiManager._Instance.playerdata.PlayerStorageNumber.Count; t++)
                                        {
                                                if (DataManager._Instance.item[j].Id == UiManager._Instance.playerdata.PlayerStorageNumber[t].Id)
                                                {
                                                    if (UiManager._Instance.playerdata.PlayerStorageNumber[t].Number > 0)
                                                        UiManager._Instance.playerdata.PlayerStorageNumber[t].Number = UiManager._Instance.playerdata.PlayerStorageNumber[t].Number - 1;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                            // The loop ends with break right after this removal, so the shifted
                            // indexes are never read.
                            UiManager._Instance.playerdata.PlayerArchitecture.Remove(UiManager._Instance.playerdata.PlayerArchitecture[i]);
                            Tools.UpdateAccount(DataManager._Instance.Curret);

                            UiManager._Instance.MainPanelManager.MainPanelctrl.isLand = false;
                            UiManager._Instance.BuildPanelManager.BuildPanelctrl.BtnFalse();
                            Camera.main.GetComponent<ScaleAndMove>().istrue = false;
                            UiManager._Instance.MainPanelManager.MainPanelctrl.isLand = true;

                            if (UiManager._Instance.OptForObject != null)
                            {
                                // These are the same exit steps as a confirmed placement, except
                                // that the object's parent is also destroyed, along with
                                // AtPresentObj's parent if one is set; AtPresentObj itself is not
                                // cleared here.
                                UiManager._Instance.MainPanelManager.MainPanelctrl.Temp = UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().go;
                                //隐藏显示
                                UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().Building.GetComponent<MeshRenderer>().enabled = false;


                                UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().isTarget = false;
                                Tools.MaterColorEntity(UiManager._Instance.OptForObject);
                                //将桥销毁
                                Destroy(UiManager._Instance.OptForObject.transform.parent.gameObject);
                                UiManager._Instance.OptForObject = null;
                            }
                            if (UiManager._Instance.AtPresentObj != null)
                            {

                                //将桥销毁
                                Destroy(UiManager._Instance.AtPresentObj.transform.parent.gameObject);
                                

                            }

                            break ;
                        }
                    }


                }
                else
                { //重置按钮
                    Tools.BuilBtnBack();

                }
                Debug.Log("删除自身完毕！");

            }
            
        }
            else if (Type == 3)//旋转
            {
            if (UiManager._Instance.OptForObject != null)
            {
                // Transform.Rotate with an axis and an angle works in local space, so the parent
                // turns 90 degrees about its own up axis, and four clicks return it to its
                // starting rotation. AttackPoint is called after the turn.
                UiManager._Instance.OptForObject.transform.parent.transform.Rotate(Vector3.up,90);

                UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().AttackPoint();

                // Only placed buildings have their record's rotation updated; the match is by
                // position, which a rotation does not change. An unbought object turns on screen
                // only, and its rotation is read when the purchase record is created.
                if (UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilInt != 1)
                {
                    for (int i = 0; i < UiManager._Instance.playerdata.PlayerArchitecture.Count; i++)
                    {
                        if (UiManager._Instance.playerdata.PlayerArchitecture[i].ID == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().Id && UiManager._Instance.playerdata.PlayerArchitecture[i].x == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.x
                            && UiManager._Instance.playerdata.PlayerArchitecture[i].y == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.y && UiManager._Instance.playerdata.PlayerArchitecture[i].z == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().BuilPos.z)
                        {
                                UiManager._Instance.playerdata.PlayerArchitecture[i].Rotx = UiManager._Instance.OptForObject.transform.parent.transform.eulerAngles.x;
                                UiManager._Instance.playerdata.PlayerArchitecture[i].Roty = UiManager._Instance.OptForObject.transform.parent.transform.eulerAngles.y;
                                UiManager._Instance.playerdata.PlayerArchitecture[i].Rotz = UiManager._Instance.OptForObject.transform.parent.transform.eulerAngles.z;
                                Debug.Log("旋转完成");
                            break;
                        }
                    }
                }
                // Saves even when the object is unbought or no record matched.
                Tools.UpdateAccount(DataManager._Instance.Curret);
            }
            }
            else if (Type == 4)
            {
            if (UiManager._Instance.OptForObject != null)
            {
                // The selected object is flagged with isClock and given this item's CountDownBtn,
                // which is made visible; nothing is saved on this path.
                UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().isClock = true;
                UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().CountDownBtn = CountDownBtn;
                CountDownBtn.gameObject.SetActive(true);
            }
            }
    }

    /// <summary>
    /// Called only from the purchase path after Tools.PlayerDeduct succeeds. Adds one to the first
    /// PlayerStorageNumber entry whose Id is the object's ItemId, or creates that entry with Number
    /// 1 if none exists.
    /// </summary>
    private void IsBuyOK()
    {
        bool OnInit = false;
        for (int i = 0; i < UiManager._Instance.playerdata.PlayerStorageNumber.Count; i++)
        {
            if (UiManager._Instance.playerdata.PlayerStorageNumber[i].Id == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().ItemId)
            {
                UiManager._Instance.playerdata.PlayerStorageNumber[i].Number = UiManager._Instance.playerdata.PlayerStorageNumber[i].Number + 1;
                OnInit = true;
                break;
            }
        }
        if (!OnInit)
        {
            StorageNumber sn = new StorageNumber();
            sn.Id = UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().ItemId;
            sn.Number = 1;
            UiManager._Instance.playerdata.PlayerStorageNumber.Add(sn);
        }


        // With ItemType 0 no type count is touched; any other value gets the same find-or-create
        // increment in PlayerTypeStorageNumber.
        if (UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().ItemType != 0)
        {
            bool OnInit2 = false;
            for (int i = 0; i < UiManager._Instance.playerdata.PlayerTypeStorageNumber.Count; i++)
            {
                if (UiManager._Instance.playerdata.PlayerTypeStorageNumber[i].Id == UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().ItemType)
                {
                    UiManager._Instance.playerdata.PlayerTypeStorageNumber[i].Number = UiManager._Instance.playerdata.PlayerTypeStorageNumber[i].Number + 1;
                    OnInit2 = true;
                    break;
                }
            }
            if (!OnInit2)
            {
                TypeStorageNumber sn = new TypeStorageNumber();
                sn.Id = UiManager._Instance.OptForObject.GetComponent<ObjectControlManager>().ItemType;
                sn.Number = 1;
                UiManager._Instance.playerdata.PlayerTypeStorageNumber.Add(sn);
            }
        }

        // Saves and calls ShowRe on the build panel; the caller saves again later, after the new
        // record is added.
        Tools.UpdateAccount(DataManager._Instance.Curret);

        UiManager._Instance.BuildPanelManager.BuildPanelctrl.ShowRe();
    }


}
