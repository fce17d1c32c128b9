using UnityEngine;

/// <summary>
/// 饲养: names the animal the player tends.
/// </summary>
public class RaisePanelCtrl : MonoBehaviour
{
    public RaisePanelManager RaisePanelmanager;
    public int NpcID;
    public GameObject Npc;//动物

    public void Init()
    {
        RaisePanelmanager = this.gameObject.GetComponent<RaisePanelManager>();
    }

    public void Refresh()
    {
        RaisePanelmanager.RaisePanelview.Title.text = Name(NpcID);
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The NPC table's name for the id.
    /// </summary>
    private static string Name(int Id)
    {
        WorldNpc npc = DataManager._Instance.worldnpc.Find(w => w.Id == Id);
        return npc == null ? "" : Tools.StrHin(npc.NameTX);
    }
}
