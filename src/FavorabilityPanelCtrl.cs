/*
 * Stores the given friend id and writes that friend's name, looked up through Tools, into the
 * view's title; Back only hides the panel and leaves NpcID as it was.
 */
using UnityEngine;

/// <summary>
/// 好感度: names the friend whose favour is shown.
/// </summary>
public class FavorabilityPanelCtrl : MonoBehaviour
{
    public FavorabilityPanelManager FavorabilityPanelmanager;
    public int NpcID;

    public void Init()
    {
        FavorabilityPanelmanager = this.gameObject.GetComponent<FavorabilityPanelManager>();
    }

    public void Refresh(int Id)
    {
        NpcID = Id;
        FavorabilityPanelmanager.FavorabilityPanelview.Title.text = Tools.StrHin(Tools.FriendName(Id));
    }

    public void Back()
    {
        gameObject.SetActive(false);
    }
}
