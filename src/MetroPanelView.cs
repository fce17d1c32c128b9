/*
 * Caches the metro panel's back button, the BtnContent container in its scroll view and the MetroD
 * prefab, and binds back to the controller's Back.
 */
using UnityEngine;
using UnityEngine.UI;

public class MetroPanelView : MonoBehaviour
{
    public MetroPanelManager MetroPanelmanager;
    /// <summary>
    /// 返回
    /// </summary>
    public Button BackBtn;
    /// <summary>
    /// 存放位置
    /// </summary>
    public GameObject Content;
    /// <summary>
    /// 地点
    /// </summary>
    public GameObject ZhanDian;


    public void Init()
    {
        MetroPanelmanager = this.gameObject.GetComponent<MetroPanelManager>();
        FindUI();
        EventBind();
    }

    public void FindUI()
    {
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        Content = transform.Find("Bg/Scroll View/Viewport/BtnContent").gameObject;
        // ZhanDian holds the prefab loaded from Resources as MetroD, not a scene object. It is
        // null if that asset is absent.
        ZhanDian = Resources.Load("MetroD") as GameObject;
    }
    public void EventBind()
    {
        BackBtn.onClick.AddListener(MetroPanelmanager.MetroPanelctrl.Back);
    }
}
