using System.IO;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// 账户存档 and the player's growth.
/// </summary>
public partial class Tools
{
    /// <summary>
    /// Writes the text to the named file under AccountStr.
    /// </summary>
    public static void Save(string name, string str)
    {
        File.WriteAllText(Path.Combine(AccountStr, name), str);
    }

    /// <summary>
    /// 更新账户: keeps the account in DataManager.acc and saves all accounts to Accout.txt.
    /// </summary>
    public static void UpdateAccount(AcctonModel acc)
    {
        if (!DataManager._Instance.acc.Contains(acc))
        {
            DataManager._Instance.acc.Add(acc);
        }
        Save("Accout.txt", JsonConvert.SerializeObject(DataManager._Instance.acc));
    }

    /// <summary>
    /// 扣体力, never below 0.
    /// </summary>
    public static void PlayerDeductEp(int ep)
    {
        Archive a = UiManager._Instance.playerdata.AcctonArchive[0];
        a.PlayerPower = Mathf.Max(0, a.PlayerPower - ep);
    }

    /// <summary>
    /// 升级: while Exp reaches MaxExp below MaxLV, one level is gained, the level's exp is spent
    /// and the next MaxExp comes from the level table.
    /// </summary>
    public static void PlayerIncreaseExp()
    {
        Archive a = UiManager._Instance.playerdata.AcctonArchive[0];
        while (a.Exp >= a.MaxExp && a.LV < a.MaxLV)
        {
            a.Exp -= a.MaxExp;
            a.LV++;
            for (int i = 0; i < DataManager._Instance.level.Count; i++)
            {
                if (DataManager._Instance.level[i].Id == a.LV)
                {
                    a.MaxExp = DataManager._Instance.level[i].Exp;
                    break;
                }
            }
            DataManager._Instance.LvUp();
        }
    }
}
