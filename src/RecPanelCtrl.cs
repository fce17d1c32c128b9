using UnityEngine;

/// <summary>
/// 招募: names the person the player may hire.
/// </summary>
public class RecPanelCtrl : MonoBehaviour
{
    public RecPanelManager RecPanelmanager;
    public int NpcID;
    public GameObject Npc;//人物

    public void Init()
    {
        RecPanelmanager = this.gameObject.GetComponent<RecPanelManager>();
    }

    public void Refresh()
    {
        RecPanelmanager.RecPanelview.Title.text = Name(NpcID);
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
