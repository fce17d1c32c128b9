using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 背包规则: the bag holds its items in GridNumber slots (AcctonProp.Num, from 1); one stack
/// holds up to the prop's MaxQTY plus the archive's MaxPile.
/// </summary>
public partial class Tools
{
    /// <summary>
    /// 一格上限, 0 when the prop has no row.
    /// </summary>
    private static int PileCap(int Id)
    {
        for (int i = 0; i < DataManager._Instance.prop.Count; i++)
        {
            if (DataManager._Instance.prop[i].Id == Id)
            {
                return DataManager._Instance.prop[i].MaxQTY + UiManager._Instance.playerdata.AcctonArchive[0].MaxPile;
            }
        }
        return 0;
    }

    /// <summary>
    /// Slot numbers from 1 to GridNumber that hold nothing, lowest first.
    /// </summary>
    private static List<int> FreeSlots()
    {
        List<int> free = new List<int>();
        for (int num = 1; num <= UiManager._Instance.playerdata.AcctonArchive[0].GridNumber; num++)
        {
            if (!UiManager._Instance.playerdata.AcctonProp.Exists(p => p.Num == num))
            {
                free.Add(num);
            }
        }
        return free;
    }

    /// <summary>
    /// 当前数量 of the prop in the bag.
    /// </summary>
    public static int NowPropNum(int Id)
    {
        int num = 0;
        for (int i = 0; i < UiManager._Instance.playerdata.AcctonProp.Count; i++)
        {
            if (UiManager._Instance.playerdata.AcctonProp[i].Id == Id)
            {
                num += UiManager._Instance.playerdata.AcctonProp[i].Quantity;
            }
        }
        return num;
    }

    /// <summary>
    /// 背包有至少 num 个
    /// </summary>
    public static bool PlayerPackMackNumber(int Id, int num)
    {
        return NowPropNum(Id) >= num;
    }

    /// <summary>
    /// 背包放得下 num 个: the room left in its stacks plus the free slots.
    /// </summary>
    public static bool PutPackPropNum(int Id, int num)
    {
        int cap = PileCap(Id);
        int room = FreeSlots().Count * cap;
        for (int i = 0; i < UiManager._Instance.playerdata.AcctonProp.Count; i++)
        {
            if (UiManager._Instance.playerdata.AcctonProp[i].Id == Id)
            {
                room += Mathf.Max(0, cap - UiManager._Instance.playerdata.AcctonProp[i].Quantity);
            }
        }
        return room >= num;
    }

    /// <summary>
    /// 收集: fills the prop's stacks first, then free slots; what finds no room is lost.
    /// </summary>
    public static void PlayerGatherTWO(int Id, int num)
    {
        int cap = PileCap(Id);
        for (int i = 0; i < UiManager._Instance.playerdata.AcctonProp.Count && num > 0; i++)
        {
            AcctonProp p = UiManager._Instance.playerdata.AcctonProp[i];
            if (p.Id == Id && p.Quantity < cap)
            {
                int add = Mathf.Min(num, cap - p.Quantity);
                p.Quantity += add;
                num -= add;
            }
        }
        foreach (int slot in FreeSlots())
        {
            if (num <= 0 || cap <= 0)
            {
                break;
            }
            int add = Mathf.Min(num, cap);
            UiManager._Instance.playerdata.AcctonProp.Add(new AcctonProp { Id = Id, Num = slot, Quantity = add });
            num -= add;
        }
    }

    /// <summary>
    /// 消耗: takes num from the prop's stacks, the last ones first; emptied stacks leave the bag.
    /// </summary>
    public static void PlayerCosProp(int Id, int num)
    {
        List<AcctonProp> bag = UiManager._Instance.playerdata.AcctonProp;
        for (int i = bag.Count - 1; i >= 0 && num > 0; i--)
        {
            if (bag[i].Id == Id)
            {
                int take = Mathf.Min(num, bag[i].Quantity);
                bag[i].Quantity -= take;
                num -= take;
                if (bag[i].Quantity <= 0)
                {
                    bag.RemoveAt(i);
                }
            }
        }
    }

    /// <summary>
    /// 使用快捷物品: one of the prop is used up and gives its Hp and Ep, within their maximums.
    /// </summary>
    public static void PlayerUseTwo(int Id, int GridNumber)
    {
        if (!PlayerPackMackNumber(Id, 1))
        {
            return;
        }
        PlayerCosProp(Id, 1);
        Archive a = UiManager._Instance.playerdata.AcctonArchive[0];
        for (int i = 0; i < DataManager._Instance.prop.Count; i++)
        {
            if (DataManager._Instance.prop[i].Id == Id)
            {
                a.Hp = Mathf.Min(a.MaxHp, a.Hp + DataManager._Instance.prop[i].Hp);
                a.PlayerPower = Mathf.Min(a.MaxPlayerPower, a.PlayerPower + DataManager._Instance.prop[i].Ep);
                break;
            }
        }
        UiManager._Instance.MainPanelManager.MainPanelctrl.Refresh();
    }
}
