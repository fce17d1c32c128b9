/*
 * Talent tab button: on click it stores ID as the talent panel controller's NowType and asks that
 * controller to refresh for the same ID.
 */
using UnityEngine;
using UnityEngine.UI;
public class TalentItem : MonoBehaviour {

    public Button End;
    public int ID;
    // Use this for initialization
    void Start () {
        End = this.gameObject.GetComponent<Button>();
        End.onClick.AddListener(OnChick);
    }
	
    public void OnChick()
    {
        UiManager._Instance.TalentPanelManager.TalentPanelctrl.NowType = ID;
        UiManager._Instance.TalentPanelManager.TalentPanelctrl.RefreshTalent(ID);
    }
}
