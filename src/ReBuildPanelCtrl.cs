/*
 * Stores the faced building, its id and the rebuild row id, then titles the rebuild view with that
 * row's name text; Back hides the panel.
 */
using UnityEngine;

/// <summary>
/// 重建: names what the faced building would be rebuilt into.
/// </summary>
public class ReBuildPanelCtrl : MonoBehaviour
{
    public ReBuildPanelManager ReBuildPanelmanager;
    public int BuildId;
    public int ReBuildId;
    public GameObject go;//面对的建筑

    public void Init()
    {
        ReBuildPanelmanager = this.gameObject.GetComponent<ReBuildPanelManager>();
    }

    public void Refresh(int BuildId, int ReBuildId, GameObject go)
    {
        this.BuildId = BuildId;
        this.ReBuildId = ReBuildId;
        this.go = go;
        // Rows are matched on Id against ReBuildId; the first match wins.
        ReBuild row = DataManager._Instance.rebuild.Find(r => r.Id == ReBuildId);
        // An id with no row leaves the title empty instead of failing.
        ReBuildPanelmanager.ReBuildPanelview.Title.text = row == null ? "" : Tools.StrHin(row.NameTX);
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
