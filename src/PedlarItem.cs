/*
 * Backs one entry in a trader list. Depending on Type, its button either buys Number of item
 * PropId for a price or sells that many for a reward. Start wires the button to OnChick, and Init
 * sets the button caption from Type. OnChick checks funds or stock, updates the player's first
 * account archive and the pack through Tools, and refreshes the main panel's counters. Buying with
 * gold can also advance the current guide step, with GuideR run half a second later.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PedlarItem : MonoBehaviour
{
    public int str;
    public Button end;
    public int Type;
    public int PropId;
    public int Number;
    /// <summary>
    /// Base price for purchases. For sales it is the amount credited, with no rebate applied.
    /// </summary>
    public int Gold;    
    Text BtnText;
    Image Prop;
    // Use this for initialization
    void Start()
    {
        end = transform.Find("Button").GetComponent<Button>();
        end.onClick.AddListener(OnChick);
        BtnText = transform.Find("Button/Text").GetComponent<Text>();
        Prop = transform.Find("Prop").GetComponent<Image>();
    }
    public void Init()
    {
        // Types 1 and 2 get one caption; every other type gets the other.
        if (Type < 3)
        {
            transform.Find("Button/Text").GetComponent<Text>().text = Tools.StrHin(539);
        }
        else
        {
            transform.Find("Button/Text").GetComponent<Text>().text = Tools.StrHin(540);
        }

    }
    /// <summary>
    /// Invoked by name after a guide step completes; refreshes the diary display and saves the
    /// account. CancelInvoke then drops any other pending calls to it.
    /// </summary>
    public void GuideR()
    {
        UiManager._Instance.MainPanelManager.MainPanelctrl.DiaryR();
        Tools.UpdateAccount(DataManager._Instance.Curret);
        CancelInvoke("GuideR");
    }
    public void OnChick()
    {
        if (Type == 1)
        {
            // The check uses the unrounded price, but the deduction truncates it: with Gold 15 and
            // a Rebate of 0.5, the player needs 7.5 and is charged 7.
            if (UiManager._Instance.playerdata.AcctonArchive[0].Gold >= Gold * UiManager._Instance.Rebate)
            {
                // Nothing is charged unless the pack can take the items.
                if (Tools.PutPackPropNum(PropId, Number) == true)
                {
                    UiManager._Instance.playerdata.AcctonArchive[0].Gold -= (int)(Gold* UiManager._Instance.Rebate);
                    Tools.PlayerGatherTWO(PropId, Number);
                    UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();
                    // Only the guide entry matching the current GuideId is examined, and the loop
                    // breaks after it whether or not it applied.
                    for (int a=0;a< DataManager._Instance.guide.Count;a++)
                    {
                        if (DataManager._Instance.guide[a].Id== UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
                        {
                            if (DataManager._Instance.guide[a].Type == 20&&PropId== DataManager._Instance.guide[a].ObjId)//購買商店物品互動
                            {
                                    UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = UiManager._Instance.playerdata.AcctonArchive[0].GuidePar + 1;
                                    // On reaching the step's target count, the progress resets and
                                    // the step is reported complete. GuideId then moves to the
                                    // next step, which is reported as begun, and GuideR is
                                    // scheduled.
                                    if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[a].Par)
                                    {
                                        Tools.HinPanel(Tools.StrHin(619));
                                        UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
                                        TDGAMission.OnCompleted(UiManager._Instance.playerdata.AcctonArchive[0].GuideId.ToString());
                                        UiManager._Instance.playerdata.AcctonArchive[0].GuideId = UiManager._Instance.playerdata.AcctonArchive[0].GuideId + 1;
                                        TDGAMission.OnBegin(UiManager._Instance.playerdata.AcctonArchive[0].GuideId.ToString());
                                        base.Invoke("GuideR", 0.5f);
                                    }
                                break;
                            }
                            break;
                        }
                    }
                }
                else
                {
                    Tools.HinPanel(Tools.StrHin(719));
                }
            }
            else
            {
                Tools.HinPanel(Tools.StrHin(536));
            }
        }
        else if (Type == 2)
        {
            // Crystal purchases follow the same checks but never count toward a guide step.
            if (UiManager._Instance.playerdata.AcctonArchive[0].Crystal >= Gold*UiManager._Instance.Rebate)
            {
                if (Tools.PutPackPropNum(PropId, Number) == true)
                {
                    UiManager._Instance.playerdata.AcctonArchive[0].Crystal -= (int)(Gold * UiManager._Instance.Rebate);
                    Tools.PlayerGatherTWO(PropId, Number);
                    UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();
                }
                else
                {
                    Tools.HinPanel(Tools.StrHin(719));
                }
            }
            else
            {
                Tools.HinPanel(Tools.StrHin(697));
            }
        }
        else if(Type == 3)
        {
            // Selling requires the pack to hold at least Number of PropId; the reward is the raw
            // Gold value.
            if (Tools.PlayerPackMackNumber(PropId, Number) == true)
            {
                Tools.PlayerCosProp(PropId, Number);
                UiManager._Instance.playerdata.AcctonArchive[0].Gold += Gold;
                UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();
                
            }
            else
            {
                Tools.HinPanel(Tools.StrHin(538));
            }
        }
        else
        {
            // Any Type other than 1, 2 or 3 sells for crystal.
            if (Tools.PlayerPackMackNumber(PropId, Number) == true)
            {
                Tools.PlayerCosProp(PropId, Number);
                UiManager._Instance.playerdata.AcctonArchive[0].Crystal += Gold;
                UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();

            }
            else
            {
                Tools.HinPanel(Tools.StrHin(538));
            }

        }
    }
}
