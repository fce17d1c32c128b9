/*
 * Finds the account panel's three texts and back button under Bg by path, then wires the button to
 * the controller's Back. Init does the lookups before the binding.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Account view: the player's name, level and wear, and the back button.
/// </summary>
public class AccoutDesPanelView : MonoBehaviour
{
    public AccoutDesPanelManager AccoutDesPanelmanager;
    public Text Title;//名字
    public Text Lv;
    public Text Weapon;
    public Button BackBtn;

    public void Init()
    {
        AccoutDesPanelmanager = this.gameObject.GetComponent<AccoutDesPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        Title = transform.Find("Bg/Title").GetComponent<Text>();
        Lv = transform.Find("Bg/Lv").GetComponent<Text>();
        Weapon = transform.Find("Bg/Weapon").GetComponent<Text>();
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
    }

    public void EventBind()
    {
        // The manager's controller must already be set when this runs, since the listener is made
        // from it.
        BackBtn.onClick.AddListener(AccoutDesPanelmanager.AccoutDesPanelctrl.Back);
    }
}
