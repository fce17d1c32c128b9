/*
 * Reads the shared game tables on DataManager._Instance and the player's save data on
 * UiManager._Instance.playerdata to check recipe books, look up friend names and pets, and switch
 * the player into sailing mode. BookOpen and FriendName only look values up and return a code or a
 * value. PetJudge and MaSail change the scene by spawning objects and toggling UI. Each of them
 * needs both singletons, and the lists they read, to be set up before it is called.
 */
using DataPanel;
using System.IO;
using UnityEngine;
using System.IO.Compression;
using Newtonsoft.Json;

public partial class Tools : MonoBehaviour
{
    /// <summary>
    /// These static fields belong to the class, not to any Tools component, so a change made by one
    /// caller is seen by every other caller.
    /// </summary>
    public static int tad = 0;
    /// <summary>
    /// A single MemoryStream is created when the class is initialized and shared by all callers, so
    /// its contents and position carry over between uses.
    /// </summary>
    public static MemoryStream memoryStream = new MemoryStream();
    public static int Gain = 1;
    public static int tisnum = 3;
    /// <summary>
    /// Read once, when the class is first initialized, from Unity's persistent data folder, and
    /// read-only after that.
    /// </summary>
    public static readonly string AccountStr = Application.persistentDataPath;

    /// <summary>
    /// 打开书本
    /// </summary>
    /// <returns>0查看,1配方已经完成,2没有完成</returns>
    public static int BookOpen(int Id)
    {
        // Flags a to d record whether each of the book's four requirements (TalentA, TalentB,
        // FriendC, FriendD) is met, and a requirement field of 0 counts as met. Flag e marks that
        // the player's matching record was found for the current requirement. The result is 0 when
        // the book, a requirement's table row or the player's record is missing, 1 when all four
        // are met, and 2 when the book exists but any requirement is unmet.
        bool a = false;
        bool b = false;
        bool c = false;
        bool d = false;
        bool e = false;
        // Only the first book with a matching Id is evaluated, because every path inside the match
        // returns.
        for (int i = 0; i < DataManager._Instance.book.Count; i++)
        {
            if (DataManager._Instance.book[i].Id == Id)
            {
                // TalentA is an Id into the study table. That row gives the talent Type to find in
                // the player's Talentdata and the minimum Lv. Example: a study row with Id 5, Type
                // 2 and Lv 3, checked against a player talent with ID 2 at Lv 2, gives a = false
                // and the method returns 2. At Lv 3 or higher, a = true.
                if (DataManager._Instance.book[i].TalentA != 0)
                {
                    for (int x = 0; x < DataManager._Instance.study.Count; x++)
                    {
                        if (DataManager._Instance.study[x].Id == DataManager._Instance.book[i].TalentA)
                        {
                            for (int q = 0; q < UiManager._Instance.playerdata.Talentdata.Count; q++)
                            {
                                if (UiManager._Instance.playerdata.Talentdata[q].ID == DataManager._Instance.study[x].Type)
                                {
                                    if (UiManager._Instance.playerdata.Talentdata[q].Lv < DataManager._Instance.study[x].Lv)
                                    {
                                        a = false;
                                    }
                                    else
                                    {
                                        a = true;
                                    }
                                    e = true;
                                    break;
                                }
                            }
                            // Once the study row has matched, a player with no talent of that Type
                            // makes the method return 0 rather than counting the requirement as
                            // unmet.
                            if (e)
                            {
                                break;
                            }
                            else
                            {
                                Debug.Log("没有记录找个科技");
                                return 0;
                            }
                        }
                    }
                    // Reaching this point with e false means no study row has the TalentA Id at
                    // all.
                    if (!e)
                    {
                        Debug.Log("没有找个科技");
                        return 0;
                    }
                    // The reset makes the TalentB check start with no record found. A leftover
                    // true would skip the return of 0 for a missing TalentB row, and the method
                    // would return 2 instead.
                    e = false;
                }
                else
                {
                    a = true;
                }
                // Same lookup as TalentA, but for the second talent requirement, and the result
                // goes to b.
                if (DataManager._Instance.book[i].TalentB != 0)
                {
                    for (int x = 0; x < DataManager._Instance.study.Count; x++)
                    {
                        if (DataManager._Instance.study[x].Id == DataManager._Instance.book[i].TalentB)
                        {
                            for (int q = 0; q < UiManager._Instance.playerdata.Talentdata.Count; q++)
                            {
                                if (UiManager._Instance.playerdata.Talentdata[q].ID == DataManager._Instance.study[x].Type)
                                {
                                    if (UiManager._Instance.playerdata.Talentdata[q].Lv < DataManager._Instance.study[x].Lv)
                                    {
                                        b = false;
                                    }
                                    else
                                    {
                                        b = true;
                                    }
                                    e = true;
                                    break;
                                }
                            }
                            if (e)
                            {
                                break;
                            }
                            else
                            {
                                Debug.Log("没有记录找个科技");
                                return 0;
                            }
                        }
                    }
                    if (!e)
                    {
                        Debug.Log("没有找个科技");
                        return 0;
                    }
                    e = false;
                }
                else
                {
                    b = true;
                }
                // FriendC is an Id into the friendship table. That row's FriendId selects the
                // player's Frienddata entry, and its Lv is the minimum friendship level the entry
                // must reach.
                if (DataManager._Instance.book[i].FriendC != 0)
                {
                    for (int x = 0; x < DataManager._Instance.friendship.Count; x++)
                    {
                        if (DataManager._Instance.friendship[x].Id == DataManager._Instance.book[i].FriendC)
                        {
                            for (int q = 0; q < UiManager._Instance.playerdata.Frienddata.Count; q++)
                            {
                                if (UiManager._Instance.playerdata.Frienddata[q].Id == DataManager._Instance.friendship[x].FriendId)
                                {
                                    if (UiManager._Instance.playerdata.Frienddata[q].Lv < DataManager._Instance.friendship[x].Lv)
                                    {
                                        c = false;
                                    }
                                    else
                                    {
                                        c = true;
                                    }
                                    e = true;
                                    break;
                                }
                            }
                            if (e)
                            {
                                break;
                            }
                            else
                            {
                                Debug.Log("没有记录找个好友");
                                return 0;
                            }
                        }
                    }
                    if (!e)
                    {
                        Debug.Log("没有找个好友");
                        return 0;
                    }
                    // The reset has the same purpose as the ones after the talent checks, so the
                    // FriendD check cannot reuse this match.
                    e = false;
                }
                else
                {
                    c = true;
                }
                // Same lookup as FriendC, but for the second friend requirement, and the result
                // goes to d.
                if (DataManager._Instance.book[i].FriendD != 0)
                {
                    for (int x = 0; x < DataManager._Instance.friendship.Count; x++)
                    {
                        if (DataManager._Instance.friendship[x].Id == DataManager._Instance.book[i].FriendD)
                        {
                            for (int q = 0; q < UiManager._Instance.playerdata.Frienddata.Count; q++)
                            {
                                if (UiManager._Instance.playerdata.Frienddata[q].Id == DataManager._Instance.friendship[x].FriendId)
                                {
                                    if (UiManager._Instance.playerdata.Frienddata[q].Lv < DataManager._Instance.friendship[x].Lv)
                                    {
                                        d = false;
                                    }
                                    else
                                    {
                                        d = true;
                                    }
                                    e = true;
                                    break;
                                }
                            }
                            if (e)
                            {
                                break;
                            }
                            else
                            {
                                Debug.Log("没有记录找个好友");
                                return 0;
                            }
                        }
                    }
                    if (!e)
                    {
                        Debug.Log("没有找个好友");
                        return 0;
                    }
                    e = false;
                }
                else
                {
                    d = true;
                }
                // Returns 1 only when all four flags are true. Any unmet requirement falls through
                // to 2.
                if (a)
                {
                    if (b)
                    {
                        if (c)
                        {
                            if (d)
                            {
                                return 1;
                            }
                        }
                    }
                }
                return 2;
            }
        }
        // Reached only when no book has the requested Id.
        Debug.Log("没有找个配方");
        return 0;
    }

    /// <summary>
    /// 判断朋友名字
    /// </summary>
    public static int FriendName(int Id)
    {
        // Searches the friend table in order and returns the NpcName of the first entry with the
        // given Id. It returns 0 when no entry matches, so a caller cannot tell a missing Id from
        // an entry whose NpcName is 0.
        for (int i = 0; i < DataManager._Instance.friend.Count; i++)
        {
            if (DataManager._Instance.friend[i].Id == Id)
            {
                return DataManager._Instance.friend[i].NpcName;
            }
        }
        return 0;
    }

    /// <summary>
    /// Pet生成判断
    /// </summary>
    public static void PetJudge()
    {
        for (int i = 0; i < DataManager._Instance.pet.Count; i++)
        {
            // Only the first archive entry's Pet Id is checked. It is spawned only if that Id
            // exists in the pet table, and the break limits this to one GeneratePet call. An
            // unknown Id does nothing.
            if (DataManager._Instance.pet[i].Id == UiManager._Instance.playerdata.AcctonArchive[0].Pet)
            {
                GeneratePet(UiManager._Instance.playerdata.AcctonArchive[0].Pet);
                break;
            }
        }
    }

    #region 钓鱼船魔改
    /// <summary>
    /// 钓鱼船
    /// </summary>
    public static void MaSail()
    {
        // The mail and skill buttons are hidden and the sail button shown before ChaneUI runs, so
        // the panel is already in sailing layout when it refreshes.
        UiManager._Instance.MainPanelManager.MainPanelview.MailBtn.SetActive(false);
        UiManager._Instance.MainPanelManager.MainPanelview.SailBtn.SetActive(true);
        UiManager._Instance.MainPanelManager.MainPanelview.SkillBtn.gameObject.SetActive(false);
        UiManager._Instance.MainPanelManager.MainPanelview.ChaneUI();
        // The player's Body child is hidden and a ship model loaded from Resources is parented to
        // the player, so the ship moves with the player's transform.
        UiManager._Instance.player.transform.Find("Body").gameObject.SetActive(false);
        GameObject sai = Instantiate(Resources.Load("Obj/StaticObj/Chuan002"), UiManager._Instance.player.gameObject.transform) as GameObject;
        sai.name = "Ship";
        sai.transform.name = "Ship";
        // A zero local position and rotation place the ship on the player's origin, facing the
        // same way as the player.
        sai.transform.localPosition = Vector3.zero;
        sai.transform.localRotation = Quaternion.Euler(0, 0, 0);
        UiManager._Instance.MainPanelManager.MainPanelview.Tool.gameObject.SetActive(false);
        UiManager._Instance.MainPanelManager.MainPanelview.SailT.gameObject.SetActive(true);
        // While sailing, the player's PlayerMoveAi speed is set to the fixed value 2. The previous
        // speed is not stored anywhere.
        UiManager._Instance.player.GetComponent<PlayerMoveAi>().speed = 2;
    }
    #endregion
}
