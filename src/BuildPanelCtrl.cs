using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build mode: the categories of the item table, the buildings each one names with how many the
/// player has built, and placing a chosen building in front of the player. While a building is
/// chosen the list gives way to its action buttons on the HUD.
/// </summary>
public class BuildPanelCtrl : MonoBehaviour
{
    public BuildPanelManager BuildPanelmanager;
    public int NowType;//当前类别

    public void Init()
    {
        BuildPanelmanager = this.gameObject.GetComponent<BuildPanelManager>();
    }

    /// <summary>
    /// 类别: one button for each item type; the current category's buildings are listed.
    /// </summary>
    public void Refresh()
    {
        Tools.ClearChildren(BuildPanelmanager.BuildPanelview.TypeContent.transform);
        foreach (itemtype type in DataManager._Instance.itemtype)
        {
            GameObject btn = Instantiate(BuildPanelmanager.BuildPanelview.BtnItem, BuildPanelmanager.BuildPanelview.TypeContent.transform);
            btn.name = "Type" + type.Id;
            btn.GetComponent<BtnItem>().str = type.Id;
            btn.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(type.NameTX);
            btn.transform.Find("Number").GetComponent<Text>().text = TypeNumber(type.Id).ToString();
            if (NowType == 0)
            {
                NowType = type.Id;
            }
        }
        BuildPanelmanager.BuildPanelview.Bg.SetActive(true);
        RefreshTwo(NowType);
    }

    /// <summary>
    /// 建筑列表: the buildings of the category, each with how many are built.
    /// </summary>
    public void RefreshTwo(int type)
    {
        Tools.ClearChildren(BuildPanelmanager.BuildPanelview.Content.transform);
        foreach (Item item in DataManager._Instance.item)
        {
            if (item.Type != type)
            {
                continue;
            }
            Book book = DataManager._Instance.book.Find(b => b.Id == item.ObjectId);
            GameObject entry = Instantiate(BuildPanelmanager.BuildPanelview.BuildItem, BuildPanelmanager.BuildPanelview.Content.transform);
            entry.name = "Item" + item.Id;
            entry.transform.Find("Name").GetComponent<Text>().text = book == null ? "" : Tools.StrHin(book.NameTX);
            StorageNumber built = UiManager._Instance.playerdata.PlayerStorageNumber.Find(s => s.Id == item.Id);
            entry.transform.Find("Number").GetComponent<Text>().text = (built == null ? 0 : built.Number).ToString();
            Item chosen = item;
            entry.GetComponent<Button>().onClick.AddListener(() => Choose(chosen));
        }
    }

    private static int TypeNumber(int type)
    {
        TypeStorageNumber built = UiManager._Instance.playerdata.PlayerTypeStorageNumber.Find(s => s.Id == type);
        return built == null ? 0 : built.Number;
    }

    /// <summary>
    /// 刷新库存
    /// </summary>
    public void ShowRe()
    {
        Refresh();
    }

    /// <summary>
    /// 选择建筑: its prefab goes three steps in front of the player, not yet placed, as the object
    /// being placed and edited.
    /// </summary>
    public void Choose(Item item)
    {
        if (UiManager._Instance.AtPresentObj != null)
        {
            return;
        }
        Transform player = UiManager._Instance.player.transform;
        Vector3 at = player.position + player.forward * 3;
        GameObject obj = Build(item, new Vector3(Mathf.RoundToInt(at.x), 0, Mathf.RoundToInt(at.z)), Vector3.zero);
        obj.GetComponent<ObjectControlManager>().BuilInt = 1;
        UiManager._Instance.AtPresentObj = obj;
        Select(obj, false);
    }

    /// <summary>
    /// 建筑: the building's prefab (Obj/Build/id) at the place and turn given, placed and not
    /// selected, with its ids, type, category, grid and footprint. Gives its Obj.
    /// </summary>
    public static GameObject Build(Item item, Vector3 at, Vector3 rot)
    {
        Structure structure = DataManager._Instance.structure.Find(s => s.Id == item.ObjectId) ?? new Structure();
        GameObject root = Instantiate(Resources.Load("Obj/Build/" + item.ObjectId) as GameObject);
        root.name = "Build" + item.ObjectId;
        root.transform.localPosition = at;
        root.transform.eulerAngles = rot;
        GameObject obj = root.transform.Find("Obj").gameObject;
        obj.GetComponent<BoxCollider>();
        ObjectControlManager control = obj.GetComponent<ObjectControlManager>();
        control.Id = item.ObjectId;
        control.ItemId = item.Id;
        control.ItemType = item.Type;
        control.type = structure.Type;
        control.Category = structure.Category;
        control.Grid = structure.Grid;
        control.BuilPos = at;
        control.go = obj;
        control.Building = obj.transform.Find("Building").gameObject;
        control.Building.GetComponent<MeshRenderer>().enabled = false;
        control.BuildingSize = obj.transform.Find("BuildingSize").gameObject;
        control.BuildingSize.GetComponent<BoxCollider>().isTrigger = true;
        control.BuildingSize.GetComponent<BuildingSize>().ObjectControl = obj;
        return obj;
    }

    /// <summary>
    /// 选中: the list gives way to the HUD's action buttons for the building; a placed one also
    /// gets its timer button.
    /// </summary>
    public void Select(GameObject obj, bool placed)
    {
        UiManager._Instance.OptForObject = obj;
        obj.GetComponent<ObjectControlManager>().isTarget = true;
        obj.GetComponent<ObjectControlManager>().Building.GetComponent<MeshRenderer>().enabled = true;
        BuildPanelmanager.BuildPanelview.Bg.SetActive(false);
        UiManager._Instance.MainPanelManager.gameObject.SetActive(true);
        UiManager._Instance.MainPanelManager.MainPanelctrl.ShowBtn(1, placed);
        Camera.main.GetComponent<ScaleAndMove>().istrue = true;
    }

    /// <summary>
    /// The action buttons slide away; BtnTrue follows when they are gone.
    /// </summary>
    public void BtnFalse()
    {
        UiManager._Instance.MainPanelManager.MainPanelctrl.BtnFalse();
    }

    /// <summary>
    /// The action buttons are gone: the HUD hides again and the list comes back with its counts.
    /// </summary>
    public void BtnTrue()
    {
        UiManager._Instance.MainPanelManager.MainPanelctrl.BtnTrue();
        if (UiManager._Instance.isBuild)
        {
            UiManager._Instance.MainPanelManager.MainPanelctrl.Back();
            Refresh();
        }
    }

    /// <summary>
    /// 退出建造: a building not yet placed is dropped, the player's colliders and the HUD come
    /// back.
    /// </summary>
    public void Back()
    {
        if (UiManager._Instance.AtPresentObj != null)
        {
            Destroy(UiManager._Instance.AtPresentObj.transform.parent.gameObject);
            UiManager._Instance.AtPresentObj = null;
        }
        UiManager._Instance.OptForObject = null;
        UiManager._Instance.isBuild = false;
        Transform player = UiManager._Instance.player.transform;
        player.GetComponent<SphereCollider>().enabled = true;
        player.Find("Find").GetComponent<SphereCollider>().enabled = true;
        player.Find("Body").GetComponent<SphereCollider>().enabled = true;
        UiManager._Instance.MainPanelManager.MainPanelctrl.BtnTrue();
        UiManager._Instance.MainPanelManager.MainPanelctrl.IsSleep(0);
        gameObject.SetActive(false);
    }
}
