/*
 * Finds the title Text and back Button under Bg by path, and wires the button to the controller's
 * Back, which hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 饲养 view: the title and the back button.
/// </summary>
public class RaisePanelView : MonoBehaviour
{
    public RaisePanelManager RaisePanelmanager;
    public Text Title;
    public Button BackBtn;

    public void Init()
    {
        RaisePanelmanager = this.gameObject.GetComponent<RaisePanelManager>();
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
        // The manager's controller must already be set; RaisePanelManager.Init adds it before
        // calling this Init.
        BackBtn.onClick.AddListener(RaisePanelmanager.RaisePanelctrl.Back);
    }
}
