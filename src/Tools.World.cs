using UnityEngine;

/// <summary>
/// 世界: gathering rows and drops, creatures and the pet, travel between maps, and what the
/// player holds and wears.
/// </summary>
public partial class Tools
{
    /// <summary>
    /// 劳作行, or null when the id has no row.
    /// </summary>
    public static Toil PlayerToil(int Id)
    {
        for (int i = 0; i < DataManager._Instance.toil.Count; i++)
        {
            if (DataManager._Instance.toil[i].Id == Id)
            {
                return DataManager._Instance.toil[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 掉落: rolls the drop row at this index (Ratio in ten-thousandths) and gives the product it
    /// names, or null when the roll fails.
    /// </summary>
    public static Product DropOutTWO(int index)
    {
        Drop drop = DataManager._Instance.drop[index];
        if (Random.Range(0, 10000) >= drop.Ratio)
        {
            return null;
        }
        for (int i = 0; i < DataManager._Instance.product.Count; i++)
        {
            if (DataManager._Instance.product[i].Id == drop.ProductId)
            {
                return DataManager._Instance.product[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 生成: the creature's prefab (Obj/Npc/id) at the position with the rotation given, with a
    /// box collider; kind 0 is a creature of the world.
    /// </summary>
    public static GameObject GenerateTWO(int kind, int Id, Vector3 pos, int x, int y, int z)
    {
        GameObject go = Instantiate(Resources.Load("Obj/Npc/" + Id) as GameObject);
        go.name = Id.ToString();
        go.transform.position = pos;
        go.transform.rotation = Quaternion.Euler(x, y, z);
        go.GetComponent<BoxCollider>();
        return go;
    }

    /// <summary>
    /// 宠物: the pet's prefab (Obj/Pet/id) beside the player.
    /// </summary>
    public static void GeneratePet(int Id)
    {
        GameObject pet = Instantiate(Resources.Load("Obj/Pet/" + Id) as GameObject);
        pet.name = "Pet";
        pet.transform.position = UiManager._Instance.player.transform.position + new Vector3(1, 0, 1);
    }

    /// <summary>
    /// 传送: through the convey point with this id, to its map; the account is saved and the
    /// map's scene loads behind the loading bar.
    /// </summary>
    public static void MapInto(int Id)
    {
        for (int i = 0; i < DataManager._Instance.convey.Count; i++)
        {
            if (DataManager._Instance.convey[i].Id != Id)
            {
                continue;
            }
            for (int j = 0; j < DataManager._Instance.map.Count; j++)
            {
                if (DataManager._Instance.map[j].Id == DataManager._Instance.convey[i].MapId)
                {
                    Archive a = UiManager._Instance.playerdata.AcctonArchive[0];
                    UiManager._Instance.playerdata.MapId = DataManager._Instance.convey[i].MapId;
                    a.PlaceX = DataManager._Instance.convey[i].PosX;
                    a.PlaceY = DataManager._Instance.convey[i].PosY;
                    a.PlaceZ = DataManager._Instance.convey[i].PosZ;
                    UpdateAccount(DataManager._Instance.Curret);
                    UiManager._Instance.InitLoadpanl(DataManager._Instance.map[j].MapRes);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// 手持: the HUD's durability ring shows the wear of what the player holds, the tool while
    /// facing something to gather or fish, else the weapon; full when it does not wear.
    /// </summary>
    public static void PlayerHold()
    {
        Data data = UiManager._Instance.playerdata;
        int opt = UiManager._Instance.MainPanelManager.MainPanelctrl.Opt;
        int dp = 0;
        int maxDp = 0;
        if (opt == 2 || opt == 11)
        {
            AcctonTool tool = data.AcctonTool.Find(t => t.Id == data.AcctonArchive[0].Tool);
            if (tool != null)
            {
                dp = tool.Dp;
                maxDp = tool.MaxDp;
            }
        }
        else
        {
            AcctonWeapon weapon = data.AcctonWeapon.Find(w => w.Id == data.AcctonArchive[0].Weapon);
            if (weapon != null)
            {
                dp = weapon.Dp;
                maxDp = weapon.MaxDp;
            }
        }
        UiManager._Instance.MainPanelManager.MainPanelview.NJ.fillAmount = maxDp > 0 ? (float)dp / maxDp : 1;
    }

    /// <summary>
    /// 属性: the player's speed, doubled on a mount.
    /// </summary>
    public static void PlayerHurt()
    {
        UiManager._Instance.player.GetComponent<PlayerMoveAi>().speed = UiManager._Instance.playerdata.AcctonArchive[0].isMount ? 10 : 5;
    }

    /// <summary>
    /// 换装: the mount's model under the player shows while riding.
    /// </summary>
    public static void PlayerHZ()
    {
        UiManager._Instance.player.transform.Find("Car").gameObject.SetActive(UiManager._Instance.playerdata.AcctonArchive[0].isMount);
    }

    /// <summary>
    /// 建筑记录: the player's building with this id at exactly this place, or null.
    /// </summary>
    public static Architecture PlayerBuilding(int Id, Vector3 at)
    {
        return UiManager._Instance.playerdata.PlayerArchitecture.Find(a => a.ID == Id && a.x == at.x && a.y == at.y && a.z == at.z);
    }

    /// <summary>
    /// 支付建筑: the materials of the building's recipe (its book) leave the bag; false, and
    /// nothing taken, when the bag lacks one of them.
    /// </summary>
    public static bool PlayerDeduct(int Id)
    {
        Book book = DataManager._Instance.book.Find(b => b.Id == Id);
        if (book == null)
        {
            return true;
        }
        int[,] cost =
        {
            { book.PropAId, book.PropAQTY }, { book.PropBId, book.PropBQTY }, { book.PropCId, book.PropCQTY },
            { book.PropDId, book.PropDQTY }, { book.PropEId, book.PropEQTY }, { book.PropFId, book.PropFQTY },
        };
        for (int i = 0; i < 6; i++)
        {
            if (cost[i, 0] > 0 && !PlayerPackMackNumber(cost[i, 0], cost[i, 1]))
            {
                return false;
            }
        }
        for (int i = 0; i < 6; i++)
        {
            if (cost[i, 0] > 0)
            {
                PlayerCosProp(cost[i, 0], cost[i, 1]);
            }
        }
        return true;
    }

    /// <summary>
    /// 取消放置: the building not yet placed leaves the scene and its buttons slide away.
    /// </summary>
    public static void BuilBtnBack()
    {
        if (UiManager._Instance.AtPresentObj != null)
        {
            Destroy(UiManager._Instance.AtPresentObj.transform.parent.gameObject);
        }
        UiManager._Instance.AtPresentObj = null;
        UiManager._Instance.OptForObject = null;
        UiManager._Instance.BuildPanelManager.BuildPanelctrl.BtnFalse();
    }

    /// <summary>
    /// 恢复颜色: the building's own colours come back after the footprint's tint.
    /// </summary>
    public static void MaterColorEntity(GameObject obj)
    {
        foreach (Renderer renderer in obj.GetComponentsInChildren<Renderer>())
        {
            renderer.material.color = Color.white;
        }
    }
}
