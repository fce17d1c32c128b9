/*
 * Finds the title and back button under Bg by path, and connects the button to the controller's
 * Back.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 招募 view: the title and the back button.
/// </summary>
public class RecPanelView : MonoBehaviour
{
    public RecPanelManager RecPanelmanager;
    public Text Title;
    public Button BackBtn;

    public void Init()
    {
        RecPanelmanager = this.gameObject.GetComponent<RecPanelManager>();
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
        // Needs RecPanelctrl already set, which RecPanelManager.Init does before this Init.
        BackBtn.onClick.AddListener(RecPanelmanager.RecPanelctrl.Back);
    }
}
