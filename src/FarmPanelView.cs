/*
 * Caches the sibling FarmPanelManager, finds the title and back button under Bg, and binds the
 * button to the controller's Back, in that order.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 农田 view: the title and the back button.
/// </summary>
public class FarmPanelView : MonoBehaviour
{
    public FarmPanelManager FarmPanelmanager;
    public Text Title;
    public Button BackBtn;

    public void Init()
    {
        FarmPanelmanager = this.gameObject.GetComponent<FarmPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Title = transform.Find("Bg/Title").GetComponent<Text>();
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
    }

    public void EventBind()
    {
        // The manager's controller must be set before Init runs, because the delegate is made from
        // that instance at this call.
        BackBtn.onClick.AddListener(FarmPanelmanager.FarmPanelctrl.Back);
    }
}
