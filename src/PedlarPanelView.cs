/*
 * Finds the trader panel's deal list and back button, loads the deal-slot prefab and binds back to
 * the controller.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Trader view: the trader's deals and the back button.
/// </summary>
public class PedlarPanelView : MonoBehaviour
{
    public PedlarPanelManager PedlarPanelmanager;
    public GameObject Content;//交易
    public GameObject PedlarItem;//一项交易
    public Button BackBtn;

    public void Init()
    {
        PedlarPanelmanager = this.gameObject.GetComponent<PedlarPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        // PedlarPanelCtrl.Refresh clears this Content and instantiates one PedlarItem for each
        // deal of the current trader into it.
        Content = transform.Find("Bg/Scroll View/Viewport/Content").gameObject;
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        PedlarItem = Resources.Load("PedlarItem") as GameObject;
    }

    public void EventBind()
    {
        BackBtn.onClick.AddListener(PedlarPanelmanager.PedlarPanelctrl.Back);
    }
}
