using UnityEngine;

public class MakePanelCtrl : MonoBehaviour
{
    public MakePanelManager MakePanelmanager;
    public int Type;
    public int te;

    public void Init()
    {
        MakePanelmanager = this.gameObject.GetComponent<MakePanelManager>();
    }

    public void Back()
    {
    }

    public void BackTwo()
    {
    }

    public void SelectBtn()
    {
    }

    public void ProductionMake()
    {
    }

    public void ADD()
    {
    }

    public void Subtract()
    {
    }

    public void ReMakePanel(Architecture architecture)
    {
    }

    public void CurrentTime(double now)
    {
    }

    public void Gather()
    {
    }
}
