/*
 * Sets up the attribute panel. Init fetches the MatrixPanelManager, caches the close button,
 * title, tips, Content container and MatrixItem prefab, binds close to Back, then calls the
 * controller's Refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class MatrixPanelView : MonoBehaviour
{
    public MatrixPanelManager MatrixPanelmanager;
    /// <summary>
    /// 返回
    /// </summary>
    public Button BackBtn;
    /// <summary>
    /// 标题
    /// </summary>
    public Text Title;
    public Text Tips;
    /// <summary>
    /// 存放
    /// </summary>
    public GameObject Content;
    /// <summary>
    /// 属性框
    /// </summary>
    public GameObject MatrixItem;

    public void Init()
    {
        MatrixPanelmanager = this.gameObject.GetComponent<MatrixPanelManager>();
        
        FindUI();
        EventBind();
        // Refresh runs last, so the controller finds Content and the MatrixItem prefab already
        // assigned.
        MatrixPanelmanager.MatrixPanelctrl.Refresh();
    }

    public void FindUI()
    {
        BackBtn = transform.Find("Bg/Close").GetComponent<Button>();
        Title = transform.Find("Bg/Title").GetComponent<Text>();
        Tips = transform.Find("Bg/Tips").GetComponent<Text>();
        MatrixItem = Resources.Load("MatrixItem") as GameObject;
        Content = transform.Find("Bg/Content").gameObject;
    }
    public void EventBind()
    {
        BackBtn.onClick.AddListener(MatrixPanelmanager.MatrixPanelctrl.Back);
    }
}
