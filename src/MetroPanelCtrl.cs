/*
 * Rebuilds the station list. For each convey row whose map exists and is not the player's current
 * map, it spawns a ZhanDian button named after that map. A tap hides the panel and travels with
 * Tools.MapInto, using that row's id.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 车站: one button for each map's arrival point; a tap travels there.
/// </summary>
public class MetroPanelCtrl : MonoBehaviour
{
    public MetroPanelManager MetroPanelmanager;
    public GameObject JC;//车站

    public void Init()
    {
        MetroPanelmanager = this.gameObject.GetComponent<MetroPanelManager>();
    }

    public void Refresh()
    {
        Transform content = MetroPanelmanager.MetroPanelview.Content.transform;
        Tools.ClearChildren(content);
        foreach (Convey convey in DataManager._Instance.convey)
        {
            Map map = DataManager._Instance.map.Find(m => m.Id == convey.MapId);
            // Rows with no matching map are skipped, and so is the map the player is on, so no
            // button leads to the current map.
            if (map == null || map.Id == UiManager._Instance.playerdata.MapId)
            {
                continue;
            }
            GameObject station = Instantiate(MetroPanelmanager.MetroPanelview.ZhanDian, content);
            station.name = "MetroD" + convey.Id;
            station.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(map.NameTX);
            int id = convey.Id;
            station.GetComponent<Button>().onClick.AddListener(() =>
            {
                Back();
                Tools.MapInto(id);
            });
        }
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
