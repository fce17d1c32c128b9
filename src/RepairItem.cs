/*
 * Represents one item in the repair list. Clicking it copies Id, Type, Dp, MaxDp and IconId into
 * the repair panel controller, sets its te to 1, and calls BackTwo then RefreshTwo.
 */
using UnityEngine;
using UnityEngine.UI;

public class RepairItem : MonoBehaviour {

    public Button End;
    public int Id;
	public int Type;
	public int Dp;
	public int MaxDp;
	public int IconId;
	// Use this for initialization
	void Start () {
        End = this.gameObject.GetComponent<Button>();
        End.onClick.AddListener(OnChick);
	}
	
    private void OnChick()
    {
        UiManager._Instance.RepairPanelManager.RepairPanelctrl.Id = Id;
		UiManager._Instance.RepairPanelManager.RepairPanelctrl.Type = Type;
		UiManager._Instance.RepairPanelManager.RepairPanelctrl.Dp = Dp;
		UiManager._Instance.RepairPanelManager.RepairPanelctrl.MaxDp = MaxDp;
		UiManager._Instance.RepairPanelManager.RepairPanelctrl.IconId = IconId;
		UiManager._Instance.RepairPanelManager.RepairPanelctrl.te = 1;
        // The fields are written first, so BackTwo and RefreshTwo see this item's values.
        UiManager._Instance.RepairPanelManager.RepairPanelctrl.BackTwo();
        UiManager._Instance.RepairPanelManager.RepairPanelctrl.RefreshTwo();
	}
}
