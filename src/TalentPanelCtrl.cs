using UnityEngine;

public class TalentPanelCtrl : MonoBehaviour
{
    public TalentPanelManager TalentPanelmanager;
    public int NowType;

    public void Init()
    {
        TalentPanelmanager = this.gameObject.GetComponent<TalentPanelManager>();
    }

    public void Refresh()
    {
    }

    public void RefreshTalent(int type)
    {
    }
}
