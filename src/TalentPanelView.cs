using UnityEngine;
using UnityEngine.UI;

public class TalentPanelView : MonoBehaviour
{
    public TalentPanelManager TalentPanelmanager;

    public void Init()
    {
        TalentPanelmanager = this.gameObject.GetComponent<TalentPanelManager>();
    }
}
