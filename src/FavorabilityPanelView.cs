/*
 * Finds the favour panel's title and back button under Bg and binds the button to the controller's
 * Back. Init caches the manager first, so EventBind can reach its controller, and then searches
 * and binds.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 好感度 view: the title and the back button.
/// </summary>
public class FavorabilityPanelView : MonoBehaviour
{
    public FavorabilityPanelManager FavorabilityPanelmanager;
    public Text Title;
    public Button BackBtn;

    public void Init()
    {
        FavorabilityPanelmanager = this.gameObject.GetComponent<FavorabilityPanelManager>();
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
        BackBtn.onClick.AddListener(FavorabilityPanelmanager.FavorabilityPanelctrl.Back);
    }
}
