using UnityEngine;

public class BuildPanelCtrl : MonoBehaviour
{
    public BuildPanelManager BuildPanelmanager;
    public int NowType;

    public void Init()
    {
        BuildPanelmanager = this.gameObject.GetComponent<BuildPanelManager>();
    }

    public void Refresh()
    {
    }

    public void RefreshTwo(int type)
    {
    }

    public void BtnTrue()
    {
    }

    public void BtnFalse()
    {
    }

    public void ShowRe()
    {
    }
}
