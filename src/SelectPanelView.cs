using UnityEngine;

/// <summary>
/// Server list view: the list's container and the prefab of one server entry.
/// </summary>
public class SelectPanelView : MonoBehaviour
{
    public SelectPanelManager SelectPanelmanager;
    public GameObject Content;//列表
    public GameObject RegisterItem;//服务器

    public void Init()
    {
        SelectPanelmanager = this.gameObject.GetComponent<SelectPanelManager>();
        FindUI();
    }

    public void FindUI()
    {
        Content = transform.Find("Bg/Scroll View/Viewport/Content").gameObject;
        RegisterItem = Resources.Load("RegisterItem") as GameObject;
        // Each entry carries the script that picks its server.
        RegisterItem.GetComponent<ResgisterItem>();
    }
}
