using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An item in a slot of the bag or of the storage box. A tap selects it; a second tap while both
/// are open moves it across.
/// </summary>
public class PackPanelItem : MonoBehaviour
{
    public int str;//物品id
    public int Num;//格子, 从0起
    public int Their;//2 箱子, 1 背包
    public int BuildID;//箱子的建筑id

    void Start()
    {
        // The selection mark shows only once the item is tapped.
        transform.Find("Image").gameObject.SetActive(false);
        GetComponent<Button>().onClick.AddListener(OnChick);
    }

    public void OnChick()
    {
        if (Their != 2)
        {
            UiManager._Instance.PackPanelManager.PackPanelctrl.Select(Num);
        }
        else if (UiManager._Instance.BoxPanelManager.BoxPanelctrl.Xuan == Num + 1 && UiManager._Instance.PackOpen)
        {
            UiManager._Instance.PackPanelManager.PackPanelctrl.TakeOut(Num + 1);
        }
        else
        {
            UiManager._Instance.BoxPanelManager.BoxPanelctrl.ExpurgatePlayer(Num);
        }
    }
}
