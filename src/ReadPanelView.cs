/*
 * Finds the reading text and back button under Bg, and hooks the button to the controller's Back.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reading view: the text being read and the back button.
/// </summary>
public class ReadPanelView : MonoBehaviour
{
    public ReadPanelManager ReadPanelmanager;
    public Text Text;
    public Button BackBtn;

    public void Init()
    {
        ReadPanelmanager = this.gameObject.GetComponent<ReadPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Text = transform.Find("Bg/Text").GetComponent<Text>();
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
    }

    public void EventBind()
    {
        // Back also clears UiManager's ReadPanel reference before hiding this panel.
        BackBtn.onClick.AddListener(ReadPanelmanager.ReadPanelctrl.Back);
    }
}
