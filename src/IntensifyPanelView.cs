/*
 * Looks up the smithy's title and its repair and back buttons by path under Bg. It then binds the
 * two buttons to the controller's Repair and Back.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Smithy view: the weapon worn, and the repair and back buttons.
/// </summary>
public class IntensifyPanelView : MonoBehaviour
{
    public IntensifyPanelManager IntensifyPanelmanager;
    public Text Title;//武器
    public Button RepairBtn;
    public Button BackBtn;

    public void Init()
    {
        // The manager is cached first and FindUI runs before EventBind, so the controller is
        // reachable and the buttons exist when binding.
        IntensifyPanelmanager = this.gameObject.GetComponent<IntensifyPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Title = transform.Find("Bg/Title").GetComponent<Text>();
        RepairBtn = transform.Find("Bg/RepairBtn").GetComponent<Button>();
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
    }

    public void EventBind()
    {
        RepairBtn.onClick.AddListener(IntensifyPanelmanager.IntensifyPanelctrl.Repair);
        BackBtn.onClick.AddListener(IntensifyPanelmanager.IntensifyPanelctrl.Back);
    }
}
